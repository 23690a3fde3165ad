/*
 * Edits one over-time charging standard for a car park. On load it takes the first stored
 * standard, or an empty new one if none exists. It fills the park combo and enables the row panel
 * for each enabled car type with code "01" to "04" (rows labelled A to D). It then copies the
 * stored per-type settings into those rows. Saving checks the park choice and each enabled row's
 * amount, writes the form back into the same CurrentInfo object through getModel, and passes it to
 * BLL.Edit. Which panels are enabled, set once in LoadPark, decides which rows SetModel fills and
 * getModel writes, so LoadPark must run before SetModel.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlBase;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.UI.Interfaces;

namespace ElsaFen.MC.Controls.ChargingStandar
{
    public partial class ucOverTimeChargingStandard : ModuleBase
    {
        /// <summary>
        /// Business object
        /// </summary>
        private ElsaFen.MC.BLL.ChargingStandard.OverTimeChargingStandard BLL = new BLL.ChargingStandard.
            OverTimeChargingStandard();

        /// <summary>
        /// Current Object
        /// </summary>
        private ElsaFen.Common.Entities.ParkOverTimeChargingStandard CurrentInfo = new ElsaFen.Common.Entities.ParkOverTimeChargingStandard();
        /// <summary>
        /// Supplies the park list that LoadPark turns into combo items.
        /// </summary>
        private ElsaFen.MC.BLL.SystemSetting.ParkBLL bizPark = new BLL.SystemSetting.ParkBLL();
        private List<ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx> InfoExList = new List<ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx>();
        /// <summary>
        /// Filled by LoadPark and used by getModel to map the combo's selected name back to a park
        /// entity; if two parks share a name, Find returns the first.
        /// </summary>
        private List<ElsaFen.Common.Entities.park> lstPark = new List<ElsaFen.Common.Entities.park>();

        public ucOverTimeChargingStandard()
        {
            InitializeComponent();
        }

        public void ReloadLanguage()
        {

        }

        #region Initialization
        /// <summary>
        /// GetAll may return nothing, so a null result is replaced by an empty standard before
        /// SetModel; otherwise SetModel and later getModel would have no object to work on.
        /// </summary>
        private void frmCardType_Load(object sender, EventArgs e)
        {
            CurrentInfo = this.BLL.GetAll().FirstOrDefault();
            // Must come before SetModel, because SetModel only fills rows whose panel is enabled,
            // and the panels are enabled here.
            LoadPark();
            if (CurrentInfo == null)
                CurrentInfo = new ElsaFen.Common.Entities.ParkOverTimeChargingStandard(){};
            
            //初始化车场
            SetModel(CurrentInfo);
        }

        /// <summary>
        /// Park names are appended to the combo's items, not replacing them. Panels start disabled
        /// in the designer and are only ever switched on here, never off.
        /// </summary>
        private void LoadPark()
        {
            lstPark = bizPark.Get();
            foreach (ElsaFen.Common.Entities.park v in lstPark)
            {
                this.cmbPark.Properties.Items.Add(v.name);


            }
            // Codes map to panels as "01"→panel2, "02"→panel3, "03"→panel4, "04"→panel5; a type
            // whose enable_flag is false leaves its row disabled.
            foreach (ElsaFen.Common.Entities.park_car_type v in EnvironmentInfo.ListCardTypeInfo)
            {
                if (v.code == "01")
                {
                    if (v.enable_flag)
                    {
                        this.panel2.Enabled = true;
                    }
                }
                if (v.code == "02")
                {
                    if (v.enable_flag)
                    {
                        this.panel3.Enabled = true;
                    }
                }
                if (v.code == "03")
                {
                    if (v.enable_flag)
                    {
                        this.panel4.Enabled = true;
                    }
                }
                if (v.code == "04")
                {
                    if (v.enable_flag)
                    {
                        this.panel5.Enabled = true;
                    }
                }

            }
        }

        /// <summary>
        /// Writes into CurrentInfo itself and returns that same reference, so the object loaded by
        /// SetModel is what gets edited and saved. The save handler has already checked that
        /// SelectedItem is not null; if no park has that name, Park becomes null.
        /// </summary>
        private ElsaFen.Common.Entities.ParkOverTimeChargingStandard getModel()
        {
            ElsaFen.Common.Entities.ParkOverTimeChargingStandard model = CurrentInfo;
            model.Park = lstPark.Find(v => v.name == cmbPark.SelectedItem.ToString());
            
            model.name = txtName.Text;

            // A standard created empty on load may have no detail list yet, so one is created
            // before any row is added.
            if (model.OverTimeExList==null)
            { 
                model.OverTimeExList=new List<ParkOverTimeChargingStandardEx>();
            }

            if (panel2.Enabled)
            {
                // Reuses the stored detail for this car type if one exists and appends a new one
                // otherwise. Details belonging to disabled rows are left in the list untouched.
                ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx CurrentExInfo = model.OverTimeExList.FirstOrDefault(v => v.ParkCarType != null && v.ParkCarType.code == "01");
                //是否添加到集合中
                bool hasAdd = true;
                if (CurrentExInfo == null)
                {
                    hasAdd = false;
                    CurrentExInfo = new ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx();
                }
                CurrentExInfo.ParkCarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                // The spin edits use mask "d", but Text is still parsed directly; Amount is read
                // as a double, so a value such as 2.5 is kept as 2.5.
                CurrentExInfo.StatyTime = int.Parse(txtStayTime.Text);
                CurrentExInfo.ParkOverTimeChargingStandard = model;
                CurrentExInfo.IncludeStatyTime = ckbContainStayTime.Checked ? 1 : 0;
                CurrentExInfo.Amount = double.Parse(txtUnit.Text);
                CurrentExInfo.UnitTime = int.Parse(txtTimePre.Text);
                if (!hasAdd)
                {
                    model.OverTimeExList.Add(CurrentExInfo);
                }
            }
            if (panel3.Enabled)
            {
                // Row B's spin edits carry suffix 2 (txtStayTime2, txtUnit2, txtTimePre2) while
                // its check box carries suffix 1. The same shift holds for rows C and D.
                ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx CurrentExInfo = model.OverTimeExList.FirstOrDefault(v => v.ParkCarType != null && v.ParkCarType.code == "02");
                //是否添加到集合中
                bool hasAdd = true;
                if (CurrentExInfo == null)
                {
                    hasAdd = false;
                    CurrentExInfo = new ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx();
                }
                CurrentExInfo.ParkCarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "02");
                CurrentExInfo.StatyTime = int.Parse(txtStayTime2.Text);
                CurrentExInfo.ParkOverTimeChargingStandard = model;
                CurrentExInfo.IncludeStatyTime = ckbContainStayTime1.Checked ? 1 : 0;
                CurrentExInfo.Amount = double.Parse(txtUnit2.Text);
                CurrentExInfo.UnitTime = int.Parse(txtTimePre2.Text);
                if (!hasAdd)
                {
                    model.OverTimeExList.Add(CurrentExInfo);
                }
            }
            if (panel4.Enabled)
            {
                ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx CurrentExInfo = model.OverTimeExList.FirstOrDefault(v => v.ParkCarType != null && v.ParkCarType.code == "03");
                //是否添加到集合中
                bool hasAdd = true;
                if (CurrentExInfo == null)
                {
                    hasAdd = false;
                    CurrentExInfo = new ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx();
                }
                CurrentExInfo.ParkCarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "03");
                CurrentExInfo.StatyTime = int.Parse(txtStayTime3.Text);
                CurrentExInfo.ParkOverTimeChargingStandard = model;
                CurrentExInfo.IncludeStatyTime = ckbContainStayTime2.Checked ? 1 : 0;
                CurrentExInfo.Amount = double.Parse(txtUnit3.Text);
                CurrentExInfo.UnitTime = int.Parse(txtTimePre3.Text);
                if (!hasAdd)
                {
                    model.OverTimeExList.Add(CurrentExInfo);
                }
            }
            if (panel5.Enabled)
            {
                ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx CurrentExInfo = model.OverTimeExList.FirstOrDefault(v => v.ParkCarType != null && v.ParkCarType.code == "04");
                //是否添加到集合中
                bool hasAdd = true;
                if (CurrentExInfo == null)
                {
                    hasAdd = false;
                    CurrentExInfo = new ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx();
                }
                
                CurrentExInfo.ParkCarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "04");
                CurrentExInfo.StatyTime = int.Parse(txtStayTime4.Text);
                CurrentExInfo.ParkOverTimeChargingStandard = model;
                CurrentExInfo.IncludeStatyTime = ckbContainStayTime3.Checked ? 1 : 0;
                CurrentExInfo.Amount = double.Parse(txtUnit4.Text);
                CurrentExInfo.UnitTime = int.Parse(txtTimePre4.Text);
                if (!hasAdd)
                {
                    model.OverTimeExList.Add(CurrentExInfo);
                }
            }

            return model;
        }
        /// <summary>
        /// Keeps info as CurrentInfo so that a later getModel edits this same object. With no
        /// detail list it returns early, leaving the designer defaults: 30 minutes stay, amount 0,
        /// 30 minutes per unit.
        /// </summary>
        private void SetModel(ElsaFen.Common.Entities.ParkOverTimeChargingStandard info)
        {
            CurrentInfo = info;
            if (info.Park != null)
                cmbPark.SelectedItem = info.Park.name;
            if(info.OverTimeExList==null)
                return;
            // Every detail is tested against all four rows, so if two details share a code, the
            // later one's values end up in the row. A detail also needs its own car type's
            // enable_flag set, not just the enabled panel.
            foreach (ElsaFen.Common.Entities.ParkOverTimeChargingStandardEx v in info.OverTimeExList)
            {
                if (panel2.Enabled)
                {
                    if (v.ParkCarType.code == "01")
                    {
                        if (v.ParkCarType.enable_flag)
                        {
                            // The values are turned into strings through concatenation; for
                            // example StatyTime 45 becomes "45".
                            this.txtStayTime.Text = v.StatyTime + "";
                            this.ckbContainStayTime.Checked = v.IncludeStatyTime == 1 ? true : false;
                            this.txtUnit.Text = v.Amount + "";
                            this.txtTimePre.Text = v.UnitTime + "";
                        }
                    }
                }
                if (panel3.Enabled)
                {
                    if (v.ParkCarType.code == "02")
                    {
                        if (v.ParkCarType.enable_flag)
                        {
                            this.txtStayTime2.Text = v.StatyTime + "";
                            this.ckbContainStayTime1.Checked = v.IncludeStatyTime == 1 ? true : false;
                            this.txtUnit2.Text = v.Amount + "";
                            this.txtTimePre2.Text = v.UnitTime + "";
                        }
                    }
                }
                if (panel4.Enabled)
                {
                    if (v.ParkCarType.code == "03")
                    {
                        if (v.ParkCarType.enable_flag)
                        {
                            this.txtStayTime3.Text = v.StatyTime + "";
                            this.ckbContainStayTime2.Checked = v.IncludeStatyTime == 1 ? true : false;
                            this.txtUnit3.Text = v.Amount + "";
                            this.txtTimePre3.Text = v.UnitTime + "";
                        }
                    }
                }
                if (panel5.Enabled)
                {
                    if (v.ParkCarType.code == "04")
                    {
                        if (v.ParkCarType.enable_flag)
                        {
                            this.txtStayTime4.Text = v.StatyTime + "";
                            this.ckbContainStayTime3.Checked = v.IncludeStatyTime == 1 ? true : false;
                            this.txtUnit4.Text = v.Amount + "";
                            this.txtTimePre4.Text = v.UnitTime + "";
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so at most one error icon
        /// shows at a time. The order is park first, then the amounts of rows A to D.
        /// </summary>
        private void ucButtonList1_OnClickBtnUpdate(Object t, EventArgs k)
        {
            errorProvider.Clear();

            // Catches both no selection and an empty item; cmbPark_Leave only catches the second
            // case.
            if (cmbPark.SelectedItem == null || cmbPark.SelectedItem.ToString() == "")
            {
                errorProvider.SetError(cmbPark, crm.GetString("msgParkIsNull", ""));
                cmbPark.Focus();
                return;
            }
            else if (panel2.Enabled && (double.Parse(txtUnit.Text) > 1000 || double.Parse(txtUnit.Text) < 0))
            {
                errorProvider.SetError(txtUnit, crm.GetString("MoneyRangeFromTo", ""));
                txtUnit.Focus();
                return;
            }
            else if (panel3.Enabled && (double.Parse(txtUnit2.Text) > 1000 || double.Parse(txtUnit2.Text) < 0))
            {
                errorProvider.SetError(txtUnit2, crm.GetString("MoneyRangeFromTo", ""));
                txtUnit2.Focus();
                return;
            }
            else if (panel4.Enabled && (double.Parse(txtUnit3.Text) > 1000 || double.Parse(txtUnit3.Text) < 0))
            {
                errorProvider.SetError(txtUnit3, crm.GetString("MoneyRangeFromTo", ""));
                txtUnit3.Focus();
                return;
            }
            else if (panel5.Enabled && (double.Parse(txtUnit4.Text) > 1000 || double.Parse(txtUnit4.Text) < 0))
            {
                errorProvider.SetError(txtUnit4, crm.GetString("MoneyRangeFromTo", ""));
                txtUnit4.Focus();
                return;
            }

            ElsaFen.Common.Entities.ParkOverTimeChargingStandard model = getModel();

            // The returned count is treated as success when it is zero or greater, so a result of
            // 0 still reports a successful save.
            var i = BLL.Edit(model);
            if (i >= 0)
            {
                XtraMessageBoxHelper.Information(crm.GetString("MsgSaveSucceed", "保存成功"));
            }
            else
            {
                XtraMessageBoxHelper.Information(crm.GetString("operationFaile", ""));
            }
           
        }

        /// <summary>
        /// Flags only a selected item that is an empty string; a null selection passes here and is
        /// rejected on save instead.
        /// </summary>
        private void cmbPark_Leave(object sender, EventArgs e)
        {
            errorProvider.Clear();
            if (cmbPark.SelectedItem != null && cmbPark.SelectedItem.ToString() == "")
            {
                errorProvider.SetError(cmbPark, crm.GetString("msgParkIsNull", ""));
                cmbPark.Focus();
                return;
            }
        }

        /// <summary>
        /// Clears every error on the provider, including one shown for the park combo.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }
    }
}
