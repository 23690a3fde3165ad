/*
 * A WinForms user control for creating and editing monthly car issue records. A grid on the left
 * lists existing issues, and a form on the right sets passage areas, car type, charge plan,
 * validity dates and deposit, either for the selected issue or for a batch of plates collected in
 * a pending list. All data comes through events on the MonthCarIssue controller, which Load
 * subscribes and Close unsubscribes, so the controller's callbacks fill the grid, the combos, the
 * area tree and the form. The button bar drives an edit cycle: Add blanks and unlocks the form,
 * Update validates the input, builds records with getModelList and passes them to BatchAdd, and
 * Cancel restores the last record. currentIssueInfo is the shared state that decides whether a
 * save edits one loaded issue or creates one issue per pending plate, and the area tree's panel
 * height serves as its open/closed flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Framework.Delegate;
using ElsaFen.UI.ControlBase;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.UI.Interfaces;
using ElsaFen.MC.Controlor.ControllerBase;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlsBase;
using ElsaFen.MC.UI.Issue;

namespace ElsaFen.MC.Controls.IssueManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// 订阅道闸控制器
    /// </summary>
    public class ucIssue : ElsaFen.UI.ControlBase.ModuleBase, IDisposable
    {
        /// <summary>
        /// Localized "must input" message, read in Load and shown through errorProvider by every
        /// failing check in checkValidate.
        /// </summary>
        String shouldInput;

        private DevExpress.XtraEditors.PanelControl panelControl_right;
        private DevExpress.XtraEditors.PanelControl panelControlEnd;
        private DevExpress.XtraEditors.PanelControl panelControlLeft;
        private DevExpress.XtraEditors.DateEdit dtBeginDate;
        private DevExpress.XtraEditors.LabelControl lblBeginEndDate;
        private System.Windows.Forms.GroupBox gpboxPublicInfo;
        private System.Windows.Forms.GroupBox groupCarNOList;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gdcPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn gdcPersonNO;
        private DevExpress.XtraGrid.Columns.GridColumn gdcCarNO;
        private DevExpress.XtraEditors.LabelControl lblCarType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCarType;
        private DevExpress.XtraEditors.DateEdit dtEndDate;
        private DevExpress.XtraEditors.TextEdit txtDebt;
        private DevExpress.XtraEditors.LabelControl lblDebt;
        private System.Windows.Forms.Panel panelSerch;
        private System.Windows.Forms.Panel pnlSearch;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.PictureEdit picCancelFind;
        private DevExpress.XtraEditors.PictureEdit picSearch;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraGrid.Columns.GridColumn personID;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevExpress.XtraEditors.TextEdit txtCarPerson;
        private DevExpress.XtraEditors.LabelControl lblCarPerson;
        private System.Windows.Forms.ImageList imgs;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMonthStandard;
        private DevExpress.XtraEditors.LabelControl btnEmpClearPhoto1;
        private DevExpress.XtraEditors.LabelControl btnAssing;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl lblDeviceArea;
        private System.Windows.Forms.Panel panelTree;
        private DevExpress.XtraEditors.SearchControl searchControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private ElsaFen.UI.ControlsBase.ZKDataGridView dgRecord;
        private ElsaFen.UI.ControlsBase.DeviceTreeList tvDeviceTree;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn gdcRecCarNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcCarType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipBeginDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipEndDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar watipros;
        private System.Windows.Forms.Label waitlabl;

        /// <summary>
        /// Controller that every load, search, selection, delete and save goes through; its results
        /// come back only through the events wired in Load.
        /// </summary>
        ElsaFen.MC.Controlor.IssueManage.MonthCarIssue ctrlMonthCarIssue = new ElsaFen.MC.Controlor.IssueManage.MonthCarIssue();
        /// <summary>
        /// Full list of charge plans as last bound; cmbCarType_SelectedIndexChanged filters it by
        /// car type into cmbMonthStandard, and cmbMonthStandard_SelectedIndexChanged looks plans up
        /// by name.
        /// </summary>
        List<ParkMonthChargingStandard> listStandard = new List<ParkMonthChargingStandard>();
        /// <summary>
        /// Used here only by getModelList, to delete each pending plate's existing issue by car
        /// number.
        /// </summary>
        private ElsaFen.MC.IDAL.IIssue dalIssueManage = ElsaFen.MC.IDAL.FactoryTC.CreateIssue();
        /// <summary>
        /// Every car type the controller bound, disabled and non-monthly ones included, so the Find
        /// by name in getModelList searches this whole list and not only the combo's items.
        /// </summary>
        private List<park_car_type> currentListCarType = new List<park_car_type>();
        private List<park_device_area> currentListDeviceArea = new List<park_device_area>();
        /// <summary>
        /// Last list bound to dgRecord; Cancel and Update show its last element in the form.
        /// </summary>
        private List<IssueManage> listIssueInfo = null;
        private List<IssueManage> listIssueInfoBak = null;
        /// <summary>
        /// The issue the form currently shows; an id above 0 makes getModelList edit it in place,
        /// and an id of 0 makes checkValidate require pending plates.
        /// </summary>
        private IssueManage currentIssueInfo = new IssueManage();
        /// <summary>
        /// Created here but only placed on screen by the constructor, which adds it to
        /// panelControl_right.
        /// </summary>
        private ElsaFen.UI.ControlBase.ucButtonList ucButtonList1 = new ElsaFen.UI.ControlBase.ucButtonList();
        private System.ComponentModel.IContainer components = null;

        public ucIssue()
        {
            InitializeComponent();
            // Added after InitializeComponent and docked to the top of panelControl_right; with
            // height 39 it sits above gpboxPublicInfo, which the designer places at y 54.
            this.panelControl_right.Controls.Add(ucButtonList1);
            ucButtonList1.Appearance.BackColor = ElsaFen.UI.ControlsHelp.SystemColor.BackColor;
            ucButtonList1.Appearance.Options.UseBackColor = true;
            this.ucButtonList1.Dock = DockStyle.Top;
            this.ucButtonList1.Location = new System.Drawing.Point(0, 0);
            this.ucButtonList1.Margin = new Padding(0);
            this.ucButtonList1.Name = "ucButtonList1";
            this.ucButtonList1.Size = new System.Drawing.Size(892, 39);
            this.ucButtonList1.TabIndex = 67;
        }

        /// <summary>
        /// Relabels the search placeholder and the column headers of both grids through
        /// crm.GetString, and is called once from Load after the controller has loaded.
        /// </summary>
        public void ReloadLanguage()
        {
            this.txtSearch.Text = crm.GetString("FilterByNameOrParkNumber");

            foreach (DataGridViewColumn dgc in this.dgRecord.Columns)
            {
                // The lookup that gates the change uses the header text, while the new header
                // comes from the column's Name; columns with no DataPropertyName keep their
                // header.
                if (crm.GetString(dgc.HeaderText) != null)
                {
                    if (dgc.DataPropertyName != "")
                        dgc.HeaderText = crm.GetString(dgc.Name);
                }
            }

            // The pending-plate grid is relabeled by column Name, and the caption is written
            // through Columns[FieldName]; columns whose FieldName is empty, such as gdcPersonNO,
            // are skipped.
            foreach (DevExpress.XtraGrid.Columns.GridColumn dgc in this.gridView2.Columns)
            {
                if (crm.GetString(dgc.Name) != null)
                {
                    if (dgc.FieldName != "")
                        this.gridView2.Columns[dgc.FieldName].Caption = crm.GetString(dgc.Name);
                }
            }
        }

        /// <summary>
        /// The order matters: every controller and button event is subscribed before
        /// ctrlMonthCarIssue.Load and GetAll run, so the callbacks those calls raise already reach
        /// the form, and SetFromStatus(false) runs last so the form stays read-only until Add.
        /// </summary>
        private void frmCardType_Load(object sender, EventArgs e)
        {
            shouldInput = crm.GetString("MsgShouldInput");
            // Search stays disabled until the first OnBindDataSource enables it, so no search is
            // sent before data exists.
            this.txtSearch.Enabled = false;
            this.searchControl1.Properties.NullValuePrompt = crm.GetString("Entertexttosearch");

            this.dtBeginDate.Text = System.DateTime.Now.ToShortDateString();
            // AddMonths clamps to the month's last day, so a load on 31 Jan proposes an end date
            // of 28 Feb, or 29 Feb in a leap year.
            this.dtEndDate.Text = System.DateTime.Now.AddMonths(1).ToShortDateString();

            //初始化控制器事件
            ctrlMonthCarIssue.OnBindDataSource += new BindDataSourceHandler<ElsaFen.Common.Entities.IssueManage>(CtrlMonthCarIssue_OnBindDataSource);
            ctrlMonthCarIssue.OnSetCurrentIndex += new BindModelHandler<int>(CtrlMonthCarIssue_OnSetCurrentIndex);
            ctrlMonthCarIssue.OnSetModel += new BindModelHandler<IssueManage>(CtrlMonthCarIssue_OnSetModel);

            ctrlMonthCarIssue.OnShowErrorMessage += new BindModelHandler<string>(CtrlMonthCarIssue_OnShowErrorMessage);
            ctrlMonthCarIssue.OnShowMessage += new BindModelHandler<string>(CtrlMonthCarIssue_OnShowMessage);
            ctrlMonthCarIssue.OnShowProgress += new BindModelHandler<bool>(CtrlMonthCarIssue_OnShowProgress);
            ctrlMonthCarIssue.OnShowProgressValue += new BindModelHandler<int>(CtrlMonthCarIssue_OnShowProgressValue);
            ctrlMonthCarIssue.OnShowMonthChargeStandard += new BindModelHandler<bool>(CtrlMonthCarIssue_OnShowMonthChargeStandard);
            ctrlMonthCarIssue.OnBindCarType += new BindDataSourceHandler<park_car_type>(CtrlMonthCarIssue_OnBindCarType);
            ctrlMonthCarIssue.OnBindDeviceArea += new BindDataSourceHandler<park_device_area>(CtrlMonthCarIssue_OnBindDeviceArea);
            ctrlMonthCarIssue.OnBindMonthChargeStandard += new BindDataSourceHandler<ParkMonthChargingStandard>(CtrlMonthCarIssue_OnBindMonthChargeStandard);

            // Button bar actions; Close removes these same four handlers.
            ucButtonList1.OnClickBtnAdd += new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnAdd);
            ucButtonList1.OnClickBtnDelete += new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnDelete);
            ucButtonList1.OnClickBtnUpdate += new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnUpdate);
            ucButtonList1.OnClickBtnCancel += new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnCancel);

            this.cmbCarType.SelectedIndexChanged += new EventHandler(cmbCarType_SelectedIndexChanged);

            // Clicks on these containers all go to GroupBox1_Click, so clicking anywhere in the
            // form outside the tree closes the area drop-down and refreshes its summary.
            this.groupBox1.Click += new EventHandler(GroupBox1_Click);
            this.groupCarNOList.Click += new EventHandler(GroupBox1_Click);
            this.panelControl_right.Click += new EventHandler(GroupBox1_Click);
            this.gpboxPublicInfo.Click += new EventHandler(GroupBox1_Click);

            // 初始化按钮事件触发
            ucButtonList1.InitialBtnStatus();

            // 初始化控制器
            ctrlMonthCarIssue.Load();

            // 初始化界面语种
            ReloadLanguage();

            // 初始化界面

            ctrlMonthCarIssue.GetAll(1);
            // Locks the entry fields after the first GetAll; they unlock only through Add, or
            // through the error path of Update.
            SetFromStatus(false);
        }

        /// <summary>
        /// Enables or disables every entry field together with the pending-plate group;
        /// txtCarPerson is not touched, since the designer disables it.
        /// </summary>
        private void SetFromStatus(bool t)
        {
            txtDebt.Enabled = t;
            cmbCarType.Enabled = t;
            cmbMonthStandard.Enabled = t;
            dtBeginDate.Enabled = t;
            dtEndDate.Enabled = t;
            groupCarNOList.Enabled = t;

            // When the system's Monthcar_Defer_Chargestand_Flag is 1, unlocking still leaves the
            // dates and deposit read-only, so only the plan choice can set them;
            // OnShowMonthChargeStandard(true) enables them again.
            if (t && EnvironmentInfo.CurrentSystemInfo.Monthcar_Defer_Chargestand_Flag == 1)
            {
                dtBeginDate.Enabled = false;
                dtEndDate.Enabled = false;
                txtDebt.Enabled = false;
            }
        }

        /// <summary>
        /// Unsubscribes exactly the handlers Load subscribed; removing with a new delegate works
        /// because delegates compare equal by target and method. It is also reached from Dispose.
        /// </summary>
        public override void Close()
        {
            //注消订阅的事件
            ctrlMonthCarIssue.OnShowErrorMessage -= new BindModelHandler<string>(CtrlMonthCarIssue_OnShowErrorMessage);
            ctrlMonthCarIssue.OnShowMessage -= new BindModelHandler<string>(CtrlMonthCarIssue_OnShowMessage);
            ctrlMonthCarIssue.OnShowProgress -= new BindModelHandler<bool>(CtrlMonthCarIssue_OnShowProgress);
            ctrlMonthCarIssue.OnShowProgressValue -= new BindModelHandler<int>(CtrlMonthCarIssue_OnShowProgressValue);

            ctrlMonthCarIssue.OnBindDataSource -= new BindDataSourceHandler<IssueManage>(CtrlMonthCarIssue_OnBindDataSource);
            ctrlMonthCarIssue.OnSetCurrentIndex -= new BindModelHandler<int>(CtrlMonthCarIssue_OnSetCurrentIndex);
            ctrlMonthCarIssue.OnSetModel -= new BindModelHandler<IssueManage>(CtrlMonthCarIssue_OnSetModel);
            ctrlMonthCarIssue.OnShowMonthChargeStandard -= new BindModelHandler<bool>(CtrlMonthCarIssue_OnShowMonthChargeStandard);
            ctrlMonthCarIssue.OnBindCarType -= new BindDataSourceHandler<park_car_type>(CtrlMonthCarIssue_OnBindCarType);
            ctrlMonthCarIssue.OnBindDeviceArea -= new BindDataSourceHandler<park_device_area>(CtrlMonthCarIssue_OnBindDeviceArea);
            ctrlMonthCarIssue.OnBindMonthChargeStandard -= new BindDataSourceHandler<ParkMonthChargingStandard>(CtrlMonthCarIssue_OnBindMonthChargeStandard);

            ucButtonList1.OnClickBtnAdd -= new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnAdd);
            ucButtonList1.OnClickBtnDelete -= new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnDelete);
            ucButtonList1.OnClickBtnUpdate -= new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnUpdate);
            ucButtonList1.OnClickBtnCancel -= new TwoParamsHandler<Object, EventArgs>(ucButtonList1_OnClickBtnCancel);

            this.cmbCarType.SelectedIndexChanged -= new EventHandler(cmbCarType_SelectedIndexChanged);
            this.groupBox1.Click -= new EventHandler(GroupBox1_Click);
            this.groupCarNOList.Click -= new EventHandler(GroupBox1_Click);
            this.panelControl_right.Click -= new EventHandler(GroupBox1_Click);
            this.gpboxPublicInfo.Click -= new EventHandler(GroupBox1_Click);

            base.Close();
        }

        private void CtrlMonthCarIssue_OnShowProgressValue(int t)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, which
            // the designer leaves at the defaults of 0 to 100, so the controller must send values
            // in that range.
            this.progressBar1.Value = t;
        }

        private void CtrlMonthCarIssue_OnShowMessage(String t)
        {
            XtraMessageBoxHelper.Information(t);
        }

        private void CtrlMonthCarIssue_OnShowErrorMessage(String t)
        {
            XtraMessageBoxHelper.Error(t);
        }

        private void CtrlMonthCarIssue_OnShowProgress(bool t)
        {
            // Hides or shows progressBar1 and always re-enables panelControlLeft, which Add had
            // disabled.
            this.ucButtonList1.OverFlow();
            this.progressBar1.Visible = t;
            panelControlLeft.Enabled = true;
        }

        /// <summary>
        /// Keeps the full plan list for later filtering and fills the plan combo with a blank first
        /// entry followed by every plan name.
        /// </summary>
        private void CtrlMonthCarIssue_OnBindMonthChargeStandard(List<ParkMonthChargingStandard> List)
        {
            listStandard = List;
            this.cmbMonthStandard.Properties.Items.Clear();
            // The blank entry lasts only until the car type selection changes, because
            // cmbCarType_SelectedIndexChanged rebuilds the items without it.
            this.cmbMonthStandard.Properties.Items.Add("");
            foreach (ParkMonthChargingStandard pmcs in List)
            {
                this.cmbMonthStandard.Properties.Items.Add(pmcs.Name);
            }
        }

        /// <summary>
        /// Builds a two-level tree with checkboxes: a root node named after the company and tagged
        /// with the string "company", then one child per area tagged with the area object itself.
        /// </summary>
        private void CtrlMonthCarIssue_OnBindDeviceArea(List<park_device_area> List)
        {
            this.tvDeviceTree.CheckBox = true;

            // The root's tag is a string, so the `is park_device_area` tests in getModelList,
            // checkValidate and the click handlers skip it and collect only checked area nodes.
            TreeNode CarparkTreeView = this.tvDeviceTree.AddTreeNode(null, EnvironmentInfo.CurrentSystemInfo.CompanyName, EnvironmentInfo.CurrentSystemInfo.CompanyName, false, "company", 1);

            foreach (park_device_area pda in List)
            {
                this.tvDeviceTree.AddTreeNode(CarparkTreeView, pda.name, pda.name, false, pda, 3);
            }

            tvDeviceTree.ExplanAll();
        }

        /// <summary>
        /// Lists only car types that are enabled and of the 月卡车 card type, then selects the first
        /// one, which raises cmbCarType_SelectedIndexChanged and filters the plan combo.
        /// </summary>
        private void CtrlMonthCarIssue_OnBindCarType(List<park_car_type> List)
        {
            this.cmbCarType.Properties.Items.Clear();

            foreach (park_car_type pct in List)
            {
                if (pct.enable_flag && pct.enumtype == Common.Model.Enum.enumCardTypeType.月卡车)
                {
                    this.cmbCarType.Properties.Items.Add(pct.name);
                }
            }

            this.cmbCarType.SelectedIndex = 0;
            // Stores the unfiltered list, so a name lookup later can match any bound type.
            currentListCarType = List;
        }

        /// <summary>
        /// Copies an issue into the form and makes it currentIssueInfo. The car type and plate
        /// objects are read outside the try, which is why Add passes an issue with an empty
        /// park_car_number and park_car_type instead of null ones.
        /// </summary>
        private void CtrlMonthCarIssue_OnSetModel(IssueManage info)
        {
            currentIssueInfo = info;
            // The "#0.00" format always shows two decimals: 150 becomes "150.00" and 0.5 becomes
            // "0.50".
            txtDebt.Text = info.debt.ToString("#0.00");

            dtBeginDate.Text = info.strat_time.ToString();
            dtEndDate.Text = info.end_time.ToString();

            cmbCarType.EditValue = info.park_car_type.name;


            this.txtCarPerson.Text = "";
            try
            {
                this.searchControl1.Text = "";
                this.searchControl1.EditValue = "";
                // Any exception in the owner or area block is swallowed, leaving the fields as far
                // as they were filled.
                if (info.ParkCarNO.employee != null)
                    this.txtCarPerson.Text = info.ParkCarNO.employee.name.Fullname;
                if (info.park_device_areaList != null)
                {
                    this.searchControl1.Text = "";
                    // Clears every check first so areas from the previously shown issue do not
                    // stay selected.
                    this.tvDeviceTree.setNodesUnCheck();
                    foreach (park_device_area pda in info.park_device_areaList)
                    {
                        this.searchControl1.Text += pda.name + "、";
                        this.tvDeviceTree.SetNodesCheck(pda, true);
                    }
                    // Drops the trailing "、" separator. The same trimming and shortening appear in
                    // searchControl1_Click and GroupBox1_Click.
                    if (this.searchControl1.Text.Length > 1)
                    {
                        searchControl1.Text = this.searchControl1.Text.Substring(0, this.searchControl1.Text.Length - 1);
                    }
                    // Longer summaries are cut to nine characters plus "...": "North、South、East"
                    // (16 characters) becomes "North、Sou...".
                    if (searchControl1.Text.Length > 11)
                    {
                        searchControl1.Text = this.searchControl1.Text.Substring(0, 9) + "...";
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The index is checked against the row count; focus goes to that row.
        /// </summary>
        private void CtrlMonthCarIssue_OnSetCurrentIndex(int t)
        {
            // Setting CurrentCell on another row raises RowEnter, which passes the same index back
            // to ctrlMonthCarIssue.SetCurrentIndex.
            if (t >= 0 && this.dgRecord.Rows.Count > t)
                this.dgRecord.CurrentCell = this.dgRecord.Rows[t].Cells["TipCode"];
        }

        private void CtrlMonthCarIssue_OnBindDataSource(List<IssueManage> List)
        {
            // The grid is bound through a BindingList wrapped around the controller's list, and
            // listIssueInfo keeps a reference to that same list.
            dgRecord.DataSource = new System.ComponentModel.BindingList<IssueManage>(List);
            listIssueInfo = List;
            label3.Text = string.Format(crm.GetString("RecordNumber") + "【{0}】", List.Count);
            listIssueInfoBak = List;
            // The first bind enables searching and hides the loading label and marquee bar shown
            // since construction.
            txtSearch.Enabled = true;
            waitlabl.Visible = false;
            watipros.Visible = false;
        }

        /// <summary>
        /// Shows or hides the plan combo; when it is shown, the dates and deposit are enabled as
        /// well, but hiding it leaves their state unchanged.
        /// </summary>
        private void CtrlMonthCarIssue_OnShowMonthChargeStandard(bool t)
        {
            cmbMonthStandard.Visible = t;
            if (t)
            {
                dtBeginDate.Enabled = t;
                dtEndDate.Enabled = t;
                txtDebt.Enabled = t;
            }
        }

        /// <summary>
        /// Builds the records to save. With a loaded issue (id &gt; 0) it edits that one object in
        /// place and returns one item. Otherwise it makes one new issue for each car in the pending
        /// grid, and each car's existing issue is deleted by plate while the list is built, before
        /// BatchAdd runs. decimal.Parse throws on a non-numeric deposit, and the update handler
        /// catches that.
        /// </summary>
        private List<IssueManage> getModelList()
        {
            List<IssueManage> list = new List<IssueManage>();
            if (currentIssueInfo != null && currentIssueInfo.id > 0)
            {
                IssueManage icm = currentIssueInfo;

                icm.strat_time = dtBeginDate.DateTime.Date;
                icm.end_time = dtEndDate.DateTime.Date;
                // Both debt and Money are set from the deposit box, as on the new-issue path.
                icm.debt = decimal.Parse(txtDebt.Text);
                icm.Money = decimal.Parse(txtDebt.Text);

                icm.park_car_type = currentListCarType.Find(v => v.name == cmbCarType.Text);
                icm.park_device_areaList = new List<park_device_area>();

                foreach (TreeNode tn in this.tvDeviceTree.GetSelectNodes())
                {
                    if (tn.Tag is park_device_area)
                    {
                        if (tn.Checked)
                        {
                            icm.park_device_areaList.Add((park_device_area)tn.Tag);
                        }
                    }
                }

                // The loaded issue is saved over itself (BatchAdd edits an id > 0), so it is not
                // deleted by plate first; that would leave nothing to save over.
                list.Add(icm);
            }
            else
            {
                // The cast requires the pending grid's source to be a List<park_car_number>, as
                // frm_OnDeviceSelected sets it; when id is 0, checkValidate has already required
                // that list to be non-null and non-empty.
                foreach (park_car_number car_no in (List<park_car_number>)gridControl2.DataSource)
                {
                    IssueManage icm = new IssueManage();
                    icm.debt = decimal.Parse(txtDebt.Text);

                    icm.strat_time = dtBeginDate.DateTime.Date;
                    icm.end_time = dtEndDate.DateTime.Date;
                    icm.Money = decimal.Parse(txtDebt.Text);

                    // Find returns the first type with that name, or null when none matches.
                    icm.park_car_type = currentListCarType.Find(v => v.name == cmbCarType.Text);
                    icm.ParkCarNO = car_no;
                    icm.park_device_areaList = new List<park_device_area>();

                    foreach (TreeNode tn in this.tvDeviceTree.GetSelectNodes())
                    {
                        if (tn.Tag is park_device_area)
                        {
                            if (tn.Checked)
                            {
                                icm.park_device_areaList.Add((park_device_area)tn.Tag);
                            }
                        }
                    }

                    dalIssueManage.DeleteCarIssue(icm.ParkCarNO.car_number);

                    list.Add(icm);
                }
            }

            return list;
        }

        /// <summary>
        /// Rebuilds the plan combo with only the plans whose car type name equals the chosen type,
        /// and clears the selection so no plan from another type stays chosen.
        /// </summary>
        private void cmbCarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbMonthStandard.Properties.Items.Clear();
            cmbMonthStandard.SelectedIndex = -1;
            foreach (ParkMonthChargingStandard pmcs in listStandard)
            {
                if (cmbCarType.Text == pmcs.ParkCarType.name)
                    cmbMonthStandard.Properties.Items.Add(pmcs.Name);
            }
        }

        /// <summary>
        /// Fills in the end date and deposit from the chosen plan. ChargeType 1 counts TimeUnit in
        /// months; any other value counts days. The count starts from the begin-date box.
        /// Example: start 1 Jan, TimeUnit 3, type 1 gives an end
        /// of 1 Apr; the same values with another type give 4 Jan. Any error is swallowed.
        /// </summary>
        private void cmbMonthStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when no plan is chosen, for example when Add calls this
                // handler directly; the dates and deposit then stay as Add set them.
                if (cmbMonthStandard.SelectedItem == null)
                    return;
                ParkMonthChargingStandard pmcs = listStandard.Find(v => v.Name == cmbMonthStandard.SelectedItem.ToString());
                if (pmcs != null)
                {
                    if (pmcs.ChargeType == 1)
                    {
                        dtEndDate.Text = dtBeginDate.DateTime.Date.AddMonths(pmcs.TimeUnit).ToShortDateString();
                        txtDebt.Text = pmcs.Amount.ToString();
                    }
                    else
                    {
                        dtEndDate.Text = dtBeginDate.DateTime.Date.AddDays(pmcs.TimeUnit).ToShortDateString();
                        txtDebt.Text = pmcs.Amount.ToString();
                    }
                }
            }
            catch (Exception exp) { }
        }

        /// <summary>
        /// 清空按钮
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the pending plate list; checkValidate then rejects a new issue until plates
            // are added again.
            this.gridControl2.DataSource = null;
        }
        /// <summary>
        /// 删除按钮相应函数
        /// </summary>
        private void ucButtonList1_OnClickBtnDelete(object sender, EventArgs e)
        {
            // The pending list is cleared only when the controller reports that the delete
            // succeeded.
            bool flag = ctrlMonthCarIssue.Delete();
            if (flag)
            {
                this.gridControl2.DataSource = null;
            }
        }
        /// <summary>
        /// 发行事件
        /// </summary>
        private void ucButtonList1_OnClickBtnAdd(object sender, EventArgs e)
        {
            this.gridControl2.DataSource = null;
            // Blanks the form through the same path used for showing a record, so currentIssueInfo
            // now refers to this fresh object instead of the row last shown.
            CtrlMonthCarIssue_OnSetModel(new IssueManage { ParkCarNO = new park_car_number(), park_car_type = new park_car_type() });
            this.dtBeginDate.Text = System.DateTime.Now.ToShortDateString();
            this.dtEndDate.Text = System.DateTime.Now.AddMonths(1).ToShortDateString();
            SetFromStatus(true);
            this.panelControlLeft.Enabled = false;
            // When plans are in use, the chosen plan is applied again, so the end date and deposit
            // follow it from today's begin date.
            if (this.cmbMonthStandard.Visible)
            {
                cmbMonthStandard_SelectedIndexChanged(null, null);
            }
            ucButtonList1.ExcuteFollow(false);
        }

        /// <summary>
        /// Shows the last record of the bound list again, locks the form, drops the pending plates,
        /// re-enables the record list and clears validation marks.
        /// </summary>
        private void ucButtonList1_OnClickBtnCancel(Object t, EventArgs k)
        {
            if (listIssueInfo != null && listIssueInfo.Count > 0)
                CtrlMonthCarIssue_OnSetModel(listIssueInfo[listIssueInfo.Count-1]);

            SetFromStatus(false);
            this.gridControl2.DataSource = null;
            this.panelControlLeft.Enabled = true;
            progressBar1.Visible = false;
            this.errorProvider.Clear();
        }

        /// <summary>
        /// If validation fails it returns before the reload. If the save throws, it shows the
        /// error, reopens the form for entry and returns. Otherwise it waits 700 ms, reloads
        /// page 1 and shows the last record.
        /// </summary>
        private void ucButtonList1_OnClickBtnUpdate(object sender, EventArgs e)
        {
            try
            {
                this.errorProvider.Clear();
                if (!checkValidate())
                {
                    return;
                }
                SetFromStatus(false);
                ctrlMonthCarIssue.BatchAdd(getModelList());
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                SetFromStatus(true);
                XtraMessageBoxHelper.Error(ex.Message);
                return;
            }

            // Blocks the UI thread for 700 ms before reloading.
            System.Threading.Thread.Sleep(700);
            ctrlMonthCarIssue.GetAll(1);


            // Uses whatever list the most recent OnBindDataSource stored.
            if (listIssueInfo != null && listIssueInfo.Count > 0)
                CtrlMonthCarIssue_OnSetModel(listIssueInfo[listIssueInfo.Count - 1]);
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, marking that one control
        /// through errorProvider and returning false.
        /// </summary>
        private bool checkValidate()
        {
            bool result = false;
            // A new issue (id 0) needs at least one pending plate; an edit of a loaded issue does
            // not.
            if ((this.gridControl2.DataSource == null || ((List<park_car_number>)this.gridControl2.DataSource).Count == 0) && currentIssueInfo.id == 0)
            {
                this.errorProvider.SetError(btnAssing, shouldInput);
                return result;
            }

            bool er = false;
            foreach (TreeNode tn in this.tvDeviceTree.GetSelectNodes())
            {
                if (tn.Tag is park_device_area)
                {
                    if (tn.Checked)
                    {
                        er = true;
                        break;
                    }
                }
            }
            // At least one area node must be checked, and the area summary text must not be empty.
            if (!er || this.searchControl1.Text == "")
            {
                this.errorProvider.SetError(searchControl1, shouldInput);
                return result;
            }

            if (this.cmbCarType.Text == "")
            {
                this.errorProvider.SetError(cmbCarType, shouldInput);
                return result;
            }
            // The begin date may be at most ten years back, and the end date must not fall before
            // this moment yesterday. At 14:00 on 10 Mar, an end date of 9 Mar (midnight) fails and
            // 10 Mar passes. Convert.ToDateTime throws on unparsable text, which the try in the
            // update handler catches.
            if (Convert.ToDateTime(this.dtBeginDate.Text) < System.DateTime.Now.AddYears(-10)
                || Convert.ToDateTime(this.dtEndDate.Text) < System.DateTime.Now.AddDays(-1))
            {
                this.errorProvider.SetError(dtEndDate, crm.GetString("AvaliableDateMoreThanCurrentDate"));
                return result;
            }

            // Equal begin and end dates pass; only a begin date after the end date fails.
            if (Convert.ToDateTime(this.dtBeginDate.Text) > Convert.ToDateTime(this.dtEndDate.Text))
            {
                this.errorProvider.SetError(dtEndDate, crm.GetString("StartTimeMustLessThanEndTime"));
                return result;
            }
            return true;
        }

        /// <summary>
        /// Opens the plate picker as a modal dialog; its selection arrives through
        /// frm_OnDeviceSelected.
        /// </summary>
        private void btnAssign_Click(object sender, EventArgs e)
        {
            frmSelectCarNO sel = new frmSelectCarNO();
            sel.OnDeviceSelected += new BindDataSourceHandler<park_car_number>(frm_OnDeviceSelected);
            sel.ShowDialog();
        }

        void frm_OnDeviceSelected(List<park_car_number> List)
        {
            // A new selection replaces the pending list rather than adding to it; it must stay a
            // List<park_car_number> because getModelList and checkValidate cast it back to that
            // type.
            this.gridControl2.DataSource = List;
            this.gridControl2.RefreshDataSource();
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release sends the current text to the controller, so the list filters as
            // the user types.
            ctrlMonthCarIssue.Search(this.txtSearch.Text);
        }

        /// <summary>
        /// Sends the box's text as it is, which is the placeholder if the box was never entered.
        /// </summary>
        private void picSearch_Click(object sender, EventArgs e)
        {
            ctrlMonthCarIssue.Search(this.txtSearch.Text);
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            //判断是不是空或默认值
            if (this.txtSearch.Text.Trim() == crm.GetString("FilterByNameOrParkNumber"))
            {
                //是时去除其内容
                this.txtSearch.Text = string.Empty;
            }

            //设其颜色为黑色
            this.txtSearch.ForeColor = System.Drawing.Color.Black;
        }

        private void txtSearch_Leave(object sender, EventArgs e)
        {
            //判断是为空
            if (this.txtSearch.Text.Trim() == string.Empty)
            {
                //是时将值设为默认值
                this.txtSearch.Text = crm.GetString("FilterByNameOrParkNumber");

                //设其颜色为灰色
                this.txtSearch.ForeColor = System.Drawing.Color.Silver;
            }
            else
            {
                //设其颜色为黑色
                this.txtSearch.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Toggles the area drop-down. panelTree's height is the open flag: below 5 opens it at
        /// 200x180, anything else closes it to 0 and rebuilds the summary text from the checked
        /// area nodes.
        /// </summary>
        private void searchControl1_Click(object sender, EventArgs e)
        {
            if (searchControl1.Focused || tvDeviceTree.Focused)
            {
                if (this.panelTree.Size.Height < 5)
                {
                    this.errorProvider.Clear();
                    this.panelTree.Size = new System.Drawing.Size(200, 180);
                }
                else
                {
                    // The summary uses the tree nodes' Name, while OnSetModel uses each area's
                    // name field.
                    this.searchControl1.Text = "";
                    this.panelTree.Size = new System.Drawing.Size(200, 0);
                    foreach (TreeNode tn in this.tvDeviceTree.GetSelectNodes())
                    {
                        if (tn.Tag is park_device_area)
                        {
                            if (tn.Checked)
                            {
                                this.searchControl1.Text += tn.Name + "、";
                            }
                        }
                    }
                    if (this.searchControl1.Text.Length > 1)
                    {
                        searchControl1.Text = this.searchControl1.Text.Substring(0, this.searchControl1.Text.Length - 1);
                    }
                    if (searchControl1.Text.Length > 11)
                    {
                        searchControl1.Text = this.searchControl1.Text.Substring(0, 9) + "...";
                    }
                }
            }
            else
            {
                // A click before the control has focus only opens the tree and gives it focus, so
                // the first click never closes it.
                this.errorProvider.Clear();
                this.panelTree.Size = new System.Drawing.Size(200, 180);
                searchControl1.Focus();
            }
        }

        /// <summary>
        /// Passes null sender and arguments to GroupBox1_Click, which reads neither.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            GroupBox1_Click(null, null);
        }

        /// <summary>
        /// Closes the area drop-down if it is open or focused and refreshes the summary, then moves
        /// focus to txtCarPerson so searchControl1 loses focus and the next click on it opens the
        /// tree again.
        /// </summary>
        private void GroupBox1_Click(object sender, EventArgs e)
        {
            if (searchControl1.Focused || tvDeviceTree.Focused || this.panelTree.Size.Height > 5)
            {
                this.searchControl1.Text = "";
                this.panelTree.Size = new System.Drawing.Size(200, 0);
                foreach (TreeNode tn in this.tvDeviceTree.GetSelectNodes())
                {
                    if (tn.Tag is park_device_area)
                    {
                        if (tn.Checked)
                        {
                            this.searchControl1.Text += tn.Name + "、";
                        }
                    }
                }
                if (this.searchControl1.Text.Length > 1)
                {
                    searchControl1.Text = this.searchControl1.Text.Substring(0, this.searchControl1.Text.Length - 1);
                }
                if (searchControl1.Text.Length > 11)
                {
                    searchControl1.Text = this.searchControl1.Text.Substring(0, 9) + "...";
                }
            }
            txtCarPerson.Focus();
        }

        /// <summary>
        /// A click on a column header passes RowIndex -1 to the controller unchanged.
        /// </summary>
        private void dgRecord_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ctrlMonthCarIssue.SetCurrentIndex(e.RowIndex);
        }

        private void dgRecord_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Fires when the keyboard or code moves to a row, including the move caused by
            // CtrlMonthCarIssue_OnSetCurrentIndex.
            ctrlMonthCarIssue.SetCurrentIndex(e.RowIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // Close runs only when disposing with a designer container present; it
                // unsubscribes the controller and button events and then calls base.Close.
                Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the designer controls. panelTree, panel2 and tvDeviceTree start at
        /// height 0, which is the closed state the drop-down handlers compare against 5. Handlers
        /// for btnOK, searchControl1, cmbMonthStandard, btnAssing, btnEmpClearPhoto1, dgRecord,
        /// txtSearch, picSearch and the control's Load are attached here, and the others in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIssue));
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.panelControl_right = new DevExpress.XtraEditors.PanelControl();
            this.gpboxPublicInfo = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelTree = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tvDeviceTree = new ElsaFen.UI.ControlsBase.DeviceTreeList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblBeginEndDate = new DevExpress.XtraEditors.LabelControl();
            this.lblCarType = new DevExpress.XtraEditors.LabelControl();
            this.searchControl1 = new DevExpress.XtraEditors.SearchControl();
            this.lblDeviceArea = new DevExpress.XtraEditors.LabelControl();
            this.cmbMonthStandard = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDebt = new DevExpress.XtraEditors.LabelControl();
            this.txtCarPerson = new DevExpress.XtraEditors.TextEdit();
            this.dtBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCarPerson = new DevExpress.XtraEditors.LabelControl();
            this.cmbCarType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtEndDate = new DevExpress.XtraEditors.DateEdit();
            this.txtDebt = new DevExpress.XtraEditors.TextEdit();
            this.groupCarNOList = new System.Windows.Forms.GroupBox();
            this.btnAssing = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnEmpClearPhoto1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.personID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdcPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdcPersonNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gdcCarNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imgs = new System.Windows.Forms.ImageList(this.components);
            this.panelControlEnd = new DevExpress.XtraEditors.PanelControl();
            this.panelControlLeft = new DevExpress.XtraEditors.PanelControl();
            this.waitlabl = new System.Windows.Forms.Label();
            this.watipros = new System.Windows.Forms.ProgressBar();
            this.dgRecord = new ElsaFen.UI.ControlsBase.ZKDataGridView();
            this.TipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gdcRecCarNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcCarType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipBeginDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSerch = new System.Windows.Forms.Panel();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.picCancelFind = new DevExpress.XtraEditors.PictureEdit();
            this.picSearch = new DevExpress.XtraEditors.PictureEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_right)).BeginInit();
            this.panelControl_right.SuspendLayout();
            this.gpboxPublicInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelTree.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonthStandard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebt.Properties)).BeginInit();
            this.groupCarNOList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEnd)).BeginInit();
            this.panelControlEnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLeft)).BeginInit();
            this.panelControlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRecord)).BeginInit();
            this.panelSerch.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_right
            // 
            this.panelControl_right.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_right.Controls.Add(this.gpboxPublicInfo);
            this.panelControl_right.Dock = DockStyle.Fill;
            this.panelControl_right.Location = new System.Drawing.Point(616, 0);
            this.panelControl_right.Name = "panelControl_right";
            this.panelControl_right.Size = new System.Drawing.Size(802, 619);
            this.panelControl_right.TabIndex = 0;
            // 
            // gpboxPublicInfo
            // 
            this.gpboxPublicInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gpboxPublicInfo.Controls.Add(this.progressBar1);
            this.gpboxPublicInfo.Controls.Add(this.groupBox1);
            this.gpboxPublicInfo.Controls.Add(this.groupCarNOList);
            this.gpboxPublicInfo.Location = new System.Drawing.Point(6, 54);
            this.gpboxPublicInfo.Name = "gpboxPublicInfo";
            this.gpboxPublicInfo.Size = new System.Drawing.Size(508, 565);
            this.gpboxPublicInfo.TabIndex = 14;
            this.gpboxPublicInfo.TabStop = false;
            this.gpboxPublicInfo.Text = "公共信息";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = DockStyle.Bottom;
            this.progressBar1.ForeColor = System.Drawing.Color.SpringGreen;
            this.progressBar1.Location = new System.Drawing.Point(3, 552);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(502, 10);
            this.progressBar1.TabIndex = 67;
            this.progressBar1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.panelTree);
            this.groupBox1.Controls.Add(this.lblBeginEndDate);
            this.groupBox1.Controls.Add(this.lblCarType);
            this.groupBox1.Controls.Add(this.searchControl1);
            this.groupBox1.Controls.Add(this.lblDeviceArea);
            this.groupBox1.Controls.Add(this.cmbMonthStandard);
            this.groupBox1.Controls.Add(this.lblDebt);
            this.groupBox1.Controls.Add(this.txtCarPerson);
            this.groupBox1.Controls.Add(this.dtBeginDate);
            this.groupBox1.Controls.Add(this.lblCarPerson);
            this.groupBox1.Controls.Add(this.cmbCarType);
            this.groupBox1.Controls.Add(this.dtEndDate);
            this.groupBox1.Controls.Add(this.txtDebt);
            this.groupBox1.Location = new System.Drawing.Point(6, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 268);
            this.groupBox1.TabIndex = 66;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(79, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 67;
            this.label4.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(79, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 67;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(79, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 66;
            this.label1.Text = "*";
            // 
            // panelTree
            // 
            this.panelTree.AutoScroll = true;
            this.panelTree.Controls.Add(this.panel2);
            this.panelTree.Controls.Add(this.panel1);
            this.panelTree.Location = new System.Drawing.Point(161, 46);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(221, 0);
            this.panelTree.TabIndex = 65;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvDeviceTree);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(221, 0);
            this.panel2.TabIndex = 16;
            // 
            // tvDeviceTree
            // 
            this.tvDeviceTree.Dock = DockStyle.Fill;
            this.tvDeviceTree.Location = new System.Drawing.Point(0, 0);
            this.tvDeviceTree.Margin = new Padding(3, 2, 3, 2);
            this.tvDeviceTree.Name = "tvDeviceTree";
            this.tvDeviceTree.Size = new System.Drawing.Size(221, 0);
            this.tvDeviceTree.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, -24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(221, 24);
            this.panel1.TabIndex = 15;
            // 
            // btnOK
            // 
            this.btnOK.Appearance.BackColor = System.Drawing.Color.YellowGreen;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOK.Dock = DockStyle.Fill;
            this.btnOK.Location = new System.Drawing.Point(0, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(221, 24);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblBeginEndDate
            // 
            this.lblBeginEndDate.Location = new System.Drawing.Point(21, 162);
            this.lblBeginEndDate.Name = "lblBeginEndDate";
            this.lblBeginEndDate.Size = new System.Drawing.Size(36, 14);
            this.lblBeginEndDate.TabIndex = 0;
            this.lblBeginEndDate.Text = "有效期";
            // 
            // lblCarType
            // 
            this.lblCarType.Location = new System.Drawing.Point(21, 116);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(36, 14);
            this.lblCarType.TabIndex = 0;
            this.lblCarType.Text = "车类型";
            // 
            // searchControl1
            // 
            this.searchControl1.Location = new System.Drawing.Point(98, 25);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Repository.ClearButton(),
                new DevExpress.XtraEditors.Repository.MRUButton()});
            this.searchControl1.Properties.ShowMRUButton = true;
            this.searchControl1.Properties.ShowSearchButton = false;
            this.searchControl1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.searchControl1.Size = new System.Drawing.Size(284, 20);
            this.searchControl1.TabIndex = 64;
            this.searchControl1.Click += new EventHandler(this.searchControl1_Click);
            // 
            // lblDeviceArea
            // 
            this.lblDeviceArea.Location = new System.Drawing.Point(21, 28);
            this.lblDeviceArea.Name = "lblDeviceArea";
            this.lblDeviceArea.Size = new System.Drawing.Size(48, 14);
            this.lblDeviceArea.TabIndex = 0;
            this.lblDeviceArea.Text = "通行区域";
            // 
            // cmbMonthStandard
            // 
            this.cmbMonthStandard.Location = new System.Drawing.Point(256, 112);
            this.cmbMonthStandard.Name = "cmbMonthStandard";
            this.cmbMonthStandard.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.cmbMonthStandard.Properties.Appearance.Options.UseFont = true;
            this.cmbMonthStandard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMonthStandard.Properties.DropDownItemHeight = 12;
            this.cmbMonthStandard.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbMonthStandard.Size = new System.Drawing.Size(126, 22);
            this.cmbMonthStandard.TabIndex = 3;
            this.cmbMonthStandard.SelectedIndexChanged += new EventHandler(this.cmbMonthStandard_SelectedIndexChanged);
            // 
            // lblDebt
            // 
            this.lblDebt.Location = new System.Drawing.Point(21, 208);
            this.lblDebt.Name = "lblDebt";
            this.lblDebt.Size = new System.Drawing.Size(24, 14);
            this.lblDebt.TabIndex = 0;
            this.lblDebt.Text = "押金";
            // 
            // txtCarPerson
            // 
            this.txtCarPerson.EditValue = "";
            this.txtCarPerson.Enabled = false;
            this.txtCarPerson.Location = new System.Drawing.Point(100, 68);
            this.txtCarPerson.Name = "txtCarPerson";
            this.txtCarPerson.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.txtCarPerson.Properties.Appearance.Options.UseFont = true;
            this.txtCarPerson.Properties.Mask.EditMask = "d";
            this.txtCarPerson.Size = new System.Drawing.Size(284, 24);
            this.txtCarPerson.TabIndex = 1;
            // 
            // dtBeginDate
            // 
            this.dtBeginDate.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.dtBeginDate.Location = new System.Drawing.Point(98, 159);
            this.dtBeginDate.Name = "dtBeginDate";
            this.dtBeginDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.dtBeginDate.Properties.Appearance.Options.UseFont = true;
            this.dtBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeginDate.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dtBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeginDate.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "d";
            this.dtBeginDate.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBeginDate.Properties.CalendarTimeProperties.EditFormat.FormatString = "d";
            this.dtBeginDate.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBeginDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtBeginDate.Size = new System.Drawing.Size(127, 24);
            this.dtBeginDate.TabIndex = 4;
            // 
            // lblCarPerson
            // 
            this.lblCarPerson.Location = new System.Drawing.Point(21, 72);
            this.lblCarPerson.Name = "lblCarPerson";
            this.lblCarPerson.Size = new System.Drawing.Size(24, 14);
            this.lblCarPerson.TabIndex = 25;
            this.lblCarPerson.Text = "车主";
            // 
            // cmbCarType
            // 
            this.cmbCarType.Location = new System.Drawing.Point(100, 112);
            this.cmbCarType.Name = "cmbCarType";
            this.cmbCarType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.cmbCarType.Properties.Appearance.Options.UseFont = true;
            this.cmbCarType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCarType.Properties.DropDownItemHeight = 24;
            this.cmbCarType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCarType.Size = new System.Drawing.Size(127, 22);
            this.cmbCarType.TabIndex = 2;
            // 
            // dtEndDate
            // 
            this.dtEndDate.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.dtEndDate.Location = new System.Drawing.Point(256, 156);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.dtEndDate.Properties.Appearance.Options.UseFont = true;
            this.dtEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtEndDate.Size = new System.Drawing.Size(126, 24);
            this.dtEndDate.TabIndex = 5;
            // 
            // txtDebt
            // 
            this.txtDebt.EditValue = "0";
            this.txtDebt.Location = new System.Drawing.Point(98, 202);
            this.txtDebt.Name = "txtDebt";
            this.txtDebt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.txtDebt.Properties.Appearance.Options.UseFont = true;
            this.txtDebt.Properties.Mask.EditMask = "d";
            this.txtDebt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDebt.Size = new System.Drawing.Size(127, 24);
            this.txtDebt.TabIndex = 6;
            // 
            // groupCarNOList
            // 
            this.groupCarNOList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupCarNOList.AutoSize = true;
            this.groupCarNOList.Controls.Add(this.btnAssing);
            this.groupCarNOList.Controls.Add(this.btnEmpClearPhoto1);
            this.groupCarNOList.Controls.Add(this.gridControl2);
            this.groupCarNOList.Location = new System.Drawing.Point(6, 289);
            this.groupCarNOList.Name = "groupCarNOList";
            this.groupCarNOList.Size = new System.Drawing.Size(405, 245);
            this.groupCarNOList.TabIndex = 15;
            this.groupCarNOList.TabStop = false;
            this.groupCarNOList.Text = "待发行列表";
            // 
            // btnAssing
            // 
            this.btnAssing.Appearance.HoverImageIndex = 10;
            this.btnAssing.Appearance.ImageIndex = 11;
            this.btnAssing.Appearance.ImageList = this.imageCollection1;
            this.btnAssing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnAssing.HtmlImages = this.imageCollection1;
            this.btnAssing.Location = new System.Drawing.Point(357, 21);
            this.btnAssing.Name = "btnAssing";
            this.btnAssing.Size = new System.Drawing.Size(30, 30);
            this.btnAssing.TabIndex = 33;
            this.btnAssing.ToolTip = "添加";
            this.btnAssing.Click += new EventHandler(this.btnAssign_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(28, 28);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "btnCamera.png");
            this.imageCollection1.Images.SetKeyName(1, "btnCameraM.png");
            this.imageCollection1.Images.SetKeyName(2, "btnClear.png");
            this.imageCollection1.Images.SetKeyName(3, "btnClearM.png");
            this.imageCollection1.Images.SetKeyName(4, "btnLoad.png");
            this.imageCollection1.Images.SetKeyName(5, "btnLoadM.png");
            this.imageCollection1.Images.SetKeyName(6, "btnConnect.png");
            this.imageCollection1.Images.SetKeyName(7, "btnConnectM.png");
            this.imageCollection1.Images.SetKeyName(8, "btnDisConnect.png");
            this.imageCollection1.Images.SetKeyName(9, "btnDisConnectM.png");
            this.imageCollection1.Images.SetKeyName(10, "barbtnAdd_1.png");
            this.imageCollection1.Images.SetKeyName(11, "barbtnAdd_2.png");
            this.imageCollection1.Images.SetKeyName(12, "barbtnDelete_1.png");
            this.imageCollection1.Images.SetKeyName(13, "barbtnDelete_2.png");
            // 
            // btnEmpClearPhoto1
            // 
            this.btnEmpClearPhoto1.Appearance.HoverImageIndex = 12;
            this.btnEmpClearPhoto1.Appearance.ImageIndex = 13;
            this.btnEmpClearPhoto1.Appearance.ImageList = this.imageCollection1;
            this.btnEmpClearPhoto1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnEmpClearPhoto1.HtmlImages = this.imageCollection1;
            this.btnEmpClearPhoto1.Location = new System.Drawing.Point(357, 66);
            this.btnEmpClearPhoto1.Name = "btnEmpClearPhoto1";
            this.btnEmpClearPhoto1.Size = new System.Drawing.Size(30, 30);
            this.btnEmpClearPhoto1.TabIndex = 33;
            this.btnEmpClearPhoto1.ToolTip = "清空列表";
            this.btnEmpClearPhoto1.Click += new EventHandler(this.btnClear_Click);
            // 
            // gridControl2
            // 
            this.gridControl2.Cursor = Cursors.Default;
            this.gridControl2.Dock = DockStyle.Left;
            this.gridControl2.Location = new System.Drawing.Point(3, 18);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(348, 224);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.personID,
                this.gdcPersonName,
                this.gdcPersonNO,
                this.gdcCarNO});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsDetail.ShowDetailTabs = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // personID
            // 
            this.personID.Caption = "id";
            this.personID.FieldName = "personid";
            this.personID.Name = "personID";
            // 
            // gdcPersonName
            // 
            this.gdcPersonName.Caption = "姓名";
            this.gdcPersonName.FieldName = "employee.name";
            this.gdcPersonName.Name = "gdcPersonName";
            this.gdcPersonName.OptionsColumn.AllowEdit = false;
            this.gdcPersonName.OptionsColumn.ReadOnly = true;
            this.gdcPersonName.Visible = true;
            this.gdcPersonName.VisibleIndex = 0;
            // 
            // gdcPersonNO
            // 
            this.gdcPersonNO.Caption = "编号";
            this.gdcPersonNO.Name = "gdcPersonNO";
            this.gdcPersonNO.OptionsColumn.AllowEdit = false;
            this.gdcPersonNO.OptionsColumn.ReadOnly = true;
            // 
            // gdcCarNO
            // 
            this.gdcCarNO.Caption = "车牌号码";
            this.gdcCarNO.FieldName = "car_number";
            this.gdcCarNO.Name = "gdcCarNO";
            this.gdcCarNO.OptionsColumn.AllowEdit = false;
            this.gdcCarNO.OptionsColumn.ReadOnly = true;
            this.gdcCarNO.Visible = true;
            this.gdcCarNO.VisibleIndex = 1;
            // 
            // imgs
            // 
            this.imgs.ImageStream = ((ImageListStreamer)(resources.GetObject("imgs.ImageStream")));
            this.imgs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgs.Images.SetKeyName(0, "server.ico");
            this.imgs.Images.SetKeyName(1, "park.png");
            this.imgs.Images.SetKeyName(2, "KONSOLE3.ico");
            this.imgs.Images.SetKeyName(3, "clients.ico");
            this.imgs.Images.SetKeyName(4, "workstation1.ico");
            this.imgs.Images.SetKeyName(5, "Default.ico");
            this.imgs.Images.SetKeyName(6, "bus.ico");
            this.imgs.Images.SetKeyName(7, "门禁产品.png");
            this.imgs.Images.SetKeyName(8, "收费产品.png");
            this.imgs.Images.SetKeyName(9, "考勤设备.png");
            this.imgs.Images.SetKeyName(10, "Removable Drive.ico");
            this.imgs.Images.SetKeyName(11, "EYE.ICO");
            this.imgs.Images.SetKeyName(12, "5.ico");
            this.imgs.Images.SetKeyName(13, "门禁设备组.png");
            this.imgs.Images.SetKeyName(14, "485.ico");
            this.imgs.Images.SetKeyName(15, "分控.ico");
            this.imgs.Images.SetKeyName(16, "SingleDoor.ico");
            this.imgs.Images.SetKeyName(17, "1 输入.ico");
            this.imgs.Images.SetKeyName(18, "2 输出.ico");
            this.imgs.Images.SetKeyName(19, "alarmIn.ico");
            this.imgs.Images.SetKeyName(20, "alarmOut.ico");
            // 
            // panelControlEnd
            // 
            this.panelControlEnd.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.panelControlEnd.Appearance.Options.UseBackColor = true;
            this.panelControlEnd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlEnd.Controls.Add(this.panelControl_right);
            this.panelControlEnd.Controls.Add(this.panelControlLeft);
            this.panelControlEnd.Dock = DockStyle.Fill;
            this.panelControlEnd.Location = new System.Drawing.Point(0, 0);
            this.panelControlEnd.Name = "panelControlEnd";
            this.panelControlEnd.Size = new System.Drawing.Size(1418, 619);
            this.panelControlEnd.TabIndex = 21;
            // 
            // panelControlLeft
            // 
            this.panelControlLeft.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControlLeft.Appearance.Options.UseBackColor = true;
            this.panelControlLeft.Controls.Add(this.waitlabl);
            this.panelControlLeft.Controls.Add(this.watipros);
            this.panelControlLeft.Controls.Add(this.dgRecord);
            this.panelControlLeft.Controls.Add(this.label3);
            this.panelControlLeft.Controls.Add(this.panelSerch);
            this.panelControlLeft.Dock = DockStyle.Left;
            this.panelControlLeft.Location = new System.Drawing.Point(0, 0);
            this.panelControlLeft.Name = "panelControlLeft";
            this.panelControlLeft.Size = new System.Drawing.Size(616, 619);
            this.panelControlLeft.TabIndex = 22;
            // 
            // waitlabl
            // 
            this.waitlabl.Anchor = AnchorStyles.Bottom;
            this.waitlabl.AutoSize = true;
            this.waitlabl.Location = new System.Drawing.Point(438, 603);
            this.waitlabl.Name = "waitlabl";
            this.waitlabl.Size = new System.Drawing.Size(83, 14);
            this.waitlabl.TabIndex = 18;
            this.waitlabl.Text = "数据加载中....";
            // 
            // watipros
            // 
            this.watipros.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.watipros.Location = new System.Drawing.Point(525, 606);
            this.watipros.Name = "watipros";
            this.watipros.Size = new System.Drawing.Size(69, 10);
            this.watipros.Style = ProgressBarStyle.Marquee;
            this.watipros.TabIndex = 17;
            // 
            // dgRecord
            // 
            this.dgRecord.AllowUserToAddRows = false;
            this.dgRecord.AllowUserToDeleteRows = false;
            this.dgRecord.AllowUserToResizeRows = false;
            alternatingRowStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(243, 245, 243);
            alternatingRowStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            alternatingRowStyle.ForeColor = System.Drawing.Color.ForestGreen;
            alternatingRowStyle.SelectionBackColor = System.Drawing.Color.FromArgb(122, 163, 67);
            alternatingRowStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dgRecord.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgRecord.BackgroundColor = System.Drawing.Color.FromArgb(243, 241, 249);
            this.dgRecord.BorderStyle = BorderStyle.None;
            this.dgRecord.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgRecord.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgRecord.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgRecord.Columns.AddRange(new DataGridViewColumn[] {
                this.TipCode,
                this.colNAME,
                this.gdcRecCarNO,
                this.gcCarType,
                this.TipBeginDate,
                this.TipEndDate});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.Desktop;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgRecord.DefaultCellStyle = defaultCellStyle;
            this.dgRecord.Dock = DockStyle.Fill;
            this.dgRecord.GridColor = System.Drawing.Color.LightGray;
            this.dgRecord.Location = new System.Drawing.Point(2, 29);
            this.dgRecord.Margin = new Padding(3, 2, 3, 2);
            this.dgRecord.MultiSelect = false;
            this.dgRecord.Name = "dgRecord";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(33, 124, 181);
            rowHeaderStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(33, 124, 181);
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgRecord.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgRecord.RowHeadersVisible = false;
            this.dgRecord.RowHeadersWidth = 20;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowsCellStyle.BackColor = System.Drawing.SystemColors.Window;
            rowsCellStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            rowsCellStyle.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            rowsCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowsCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowsCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgRecord.RowsDefaultCellStyle = rowsCellStyle;
            this.dgRecord.RowTemplate.Height = 23;
            this.dgRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgRecord.Size = new System.Drawing.Size(612, 574);
            this.dgRecord.TabIndex = 16;
            this.dgRecord.CellClick += new DataGridViewCellEventHandler(this.dgRecord_CellClick);
            this.dgRecord.RowEnter += new DataGridViewCellEventHandler(this.dgRecord_RowEnter);
            // 
            // TipCode
            // 
            this.TipCode.DataPropertyName = "ParkCarNO.employee.pin";
            this.TipCode.FillWeight = 70F;
            this.TipCode.HeaderText = "编号";
            this.TipCode.MinimumWidth = 70;
            this.TipCode.Name = "TipCode";
            this.TipCode.ReadOnly = true;
            this.TipCode.Width = 70;
            // 
            // colNAME
            // 
            this.colNAME.DataPropertyName = "ParkCarNO.employee.name";
            this.colNAME.HeaderText = "车主姓名";
            this.colNAME.Name = "colNAME";
            this.colNAME.ReadOnly = true;
            // 
            // gdcRecCarNO
            // 
            this.gdcRecCarNO.DataPropertyName = "ParkCarNO.car_number";
            this.gdcRecCarNO.HeaderText = "车牌号码";
            this.gdcRecCarNO.Name = "gdcRecCarNO";
            this.gdcRecCarNO.ReadOnly = true;
            // 
            // gcCarType
            // 
            this.gcCarType.DataPropertyName = "park_car_type.name";
            this.gcCarType.HeaderText = "车类型";
            this.gcCarType.Name = "gcCarType";
            this.gcCarType.ReadOnly = true;
            this.gcCarType.Width = 91;
            // 
            // TipBeginDate
            // 
            this.TipBeginDate.DataPropertyName = "strat_time";
            this.TipBeginDate.HeaderText = "开始时间";
            this.TipBeginDate.Name = "TipBeginDate";
            this.TipBeginDate.ReadOnly = true;
            // 
            // TipEndDate
            // 
            this.TipEndDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.TipEndDate.DataPropertyName = "end_time";
            this.TipEndDate.HeaderText = "结束时间";
            this.TipEndDate.MinimumWidth = 100;
            this.TipEndDate.Name = "TipEndDate";
            this.TipEndDate.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Bottom;
            this.label3.Location = new System.Drawing.Point(2, 603);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 14);
            this.label3.TabIndex = 15;
            this.label3.Text = "记录数【0】";
            // 
            // panelSerch
            // 
            this.panelSerch.BackColor = System.Drawing.Color.Gainsboro;
            this.panelSerch.Controls.Add(this.pnlSearch);
            this.panelSerch.Dock = DockStyle.Top;
            this.panelSerch.Location = new System.Drawing.Point(2, 2);
            this.panelSerch.Name = "panelSerch";
            this.panelSerch.Size = new System.Drawing.Size(612, 27);
            this.panelSerch.TabIndex = 14;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.Color.Transparent;
            this.pnlSearch.Controls.Add(this.panelControl5);
            this.pnlSearch.Controls.Add(this.panel4);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(612, 27);
            this.pnlSearch.TabIndex = 8;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.txtSearch);
            this.panelControl5.Controls.Add(this.picCancelFind);
            this.panelControl5.Controls.Add(this.picSearch);
            this.panelControl5.Dock = DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(612, 26);
            this.panelControl5.TabIndex = 4;
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = DockStyle.Fill;
            this.txtSearch.EditValue = "按编号或名称或车牌筛选";
            this.txtSearch.Location = new System.Drawing.Point(2, 2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.txtSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.txtSearch.Properties.Appearance.Options.UseBackColor = true;
            this.txtSearch.Properties.Appearance.Options.UseForeColor = true;
            this.txtSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSearch.Size = new System.Drawing.Size(590, 18);
            this.txtSearch.TabIndex = 4;
            this.txtSearch.Enter += new EventHandler(this.txtSearch_Enter);
            this.txtSearch.KeyUp += new KeyEventHandler(this.txtSearch_KeyUp);
            this.txtSearch.Leave += new EventHandler(this.txtSearch_Leave);
            // 
            // picCancelFind
            // 
            this.picCancelFind.Location = new System.Drawing.Point(149, 2);
            this.picCancelFind.Name = "picCancelFind";
            this.picCancelFind.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picCancelFind.Properties.Appearance.Options.UseBackColor = true;
            this.picCancelFind.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picCancelFind.Properties.ShowMenu = false;
            this.picCancelFind.Size = new System.Drawing.Size(16, 16);
            this.picCancelFind.TabIndex = 1;
            this.picCancelFind.Visible = false;
            // 
            // picSearch
            // 
            this.picSearch.Dock = DockStyle.Right;
            this.picSearch.EditValue = global::ElsaFen.MC.Controls.Properties.Resources.Find;
            this.picSearch.Location = new System.Drawing.Point(592, 2);
            this.picSearch.Name = "picSearch";
            this.picSearch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picSearch.Properties.Appearance.Options.UseBackColor = true;
            this.picSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSearch.Properties.ShowMenu = false;
            this.picSearch.Size = new System.Drawing.Size(18, 22);
            this.picSearch.TabIndex = 0;
            this.picSearch.Click += new EventHandler(this.picSearch_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(219, 224, 229);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 26);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(612, 1);
            this.panel4.TabIndex = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ucIssue
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControlEnd);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ucIssue";
            this.Size = new System.Drawing.Size(1418, 619);
            this.Load += new EventHandler(this.frmCardType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_right)).EndInit();
            this.panelControl_right.ResumeLayout(false);
            this.gpboxPublicInfo.ResumeLayout(false);
            this.gpboxPublicInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelTree.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonthStandard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebt.Properties)).EndInit();
            this.groupCarNOList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEnd)).EndInit();
            this.panelControlEnd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLeft)).EndInit();
            this.panelControlLeft.ResumeLayout(false);
            this.panelControlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRecord)).EndInit();
            this.panelSerch.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
