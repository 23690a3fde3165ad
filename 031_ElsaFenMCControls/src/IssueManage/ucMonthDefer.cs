/*
 * Provides a two-tab screen for extending the validity period of vehicle issue records. On the
 * single-car tab, the operator picks a car by typing its plate or through a selection dialog.
 * SetModel then loads the record into the fields and into CurrentInfo, and saving passes the
 * updated record plus a history record to BLL.Defer. When Monthcar_Defer_Chargestand_Flag is 1,
 * the new end date and amount come from a chosen monthly charging standard; otherwise the operator
 * edits them. On the batch tab, a search by expiry date fills a grid, and every checked row is
 * deferred to one shared new range and amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Utility;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.UI.ControlBase;
using Framework.ModelBase;
using System.Data;
using System.Threading.Tasks;
using ElsaFen.MC.IBIZ;

namespace ElsaFen.MC.Controls.IssueManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    public class ucMonthDefer : ModuleBase
    {

        #region 成员变量

        private DevExpress.XtraEditors.LabelControl lblUnit;
        private DevExpress.XtraEditors.PanelControl panelControlEnd;
        private System.Windows.Forms.Panel panelbottom;
        private DevExpress.XtraEditors.TextEdit txtDebt;
        private DevExpress.XtraEditors.DateEdit dtEndDate;
        private DevExpress.XtraEditors.TextEdit txtCarPerson;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCarType;
        private DevExpress.XtraEditors.DateEdit dtBeginDate;
        private DevExpress.XtraEditors.LabelControl lblCarPerson;
        private DevExpress.XtraEditors.LabelControl lblCarNO;
        private DevExpress.XtraEditors.LabelControl lblCarType;
        private DevExpress.XtraEditors.LabelControl lblBeginEndDate;
        private System.Windows.Forms.GroupBox groupBox11;
        private ElsaFen.UI.ControlBase.txtCarNO txtCarNO;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMonthStandard;

        /// <summary>
        /// Business object used here for plate lookups, the cached record list and the Defer call
        /// that stores a deferral.
        /// </summary>
        private BLL.IssueManage.Issue BLL = new BLL.IssueManage.Issue();
        /// <summary>
        /// Record most recently shown by SetModel. getModel writes the new dates into this same
        /// object, and the standard handler computes new end dates from its end_time. It starts as
        /// an empty IssueManage.
        /// </summary>
        private IssueManage CurrentInfo = new IssueManage();
        /// <summary>
        /// Enabled car types whose type is 1, filled by loadCarType; their names are the car-type
        /// combo items.
        /// </summary>
        private List<park_car_type> lstCarType = new List<park_car_type>();
        /// <summary>
        /// Cache searched by plate on key-up. It stays the initial empty list until the background
        /// load at Load assigns a result, so lookups made before that find nothing.
        /// </summary>
        private List<IssueManage> lstIssueInfo = new List<IssueManage>();
        private PictureBox pictureBoxFindPerson;
        private DevExpress.XtraEditors.DateEdit dtEndDateNew;
        private DevExpress.XtraEditors.DateEdit dtBeginDateNew;
        private DevExpress.XtraEditors.LabelControl lblBeginEndDateNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnSave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private ElsaFen.UI.ControlBase.SimpleButton2 UpdateBtn;
        private DevExpress.XtraEditors.TextEdit fee;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit newendtime;
        private DevExpress.XtraEditors.DateEdit newstarttime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit endtimtxt;
        private ElsaFen.UI.ControlBase.SimpleButton2 SearchBtn;
        private DevExpress.XtraGrid.GridControl AuThgridcontrol;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn perid;
        private DevExpress.XtraGrid.Columns.GridColumn name;
        private DevExpress.XtraGrid.Columns.GridColumn number;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn endtime;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        /// <summary>
        /// Standards are fetched only when the charging-standard flag is 1; otherwise listStandard
        /// stays empty and the standard handlers match nothing.
        /// </summary>
        private MonthChargingStandard chargeBLL = new MonthChargingStandard();
        private List<ParkMonthChargingStandard> listStandard = new List<ParkMonthChargingStandard>();
        #endregion
        #region 构造函数

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Seeds the batch tab so the new period starts tomorrow and ends one calendar month after
        /// that. AddMonths clamps to month end, so a start on the 31st followed by a 30-day month
        /// ends on the 30th.
        /// </summary>
        public ucMonthDefer()
        {
            InitializeComponent();
            this.SearchBtn.Text = "查询";
            this.UpdateBtn.Text = "全部延期";
            #region 批量延期
            
            endtimtxt.DateTime = DateTime.Now;
            newstarttime.DateTime = DateTime.Now.AddDays(1);
            newendtime.DateTime = newstarttime.DateTime.AddMonths(1);
            #endregion 

        }


        #endregion
        #region 加载窗体
        public void ReloadLanguage()
        { }
        /// <summary>
        /// Wires the car-type and plate handlers, fills the car types, starts the cache load if the
        /// cache is empty, then chooses the mode. With flag 1 the new dates and amount are locked
        /// and come from a standard; otherwise they are editable and the standard combo is hidden.
        /// Any failure shows the localized load-failure message and is logged.
        /// </summary>
        private void frmCardType_Load(object sender, EventArgs e)
        {
            try
            {
                // Attached here rather than in InitializeComponent, so these handlers fire only
                // after Load has run.
                this.cmbCarType.SelectedIndexChanged += new EventHandler(cmbCarType_SelectedIndexChanged);

                this.txtCarNO.OnKeyPressUpEx += new Framework.Delegate.TwoParamsHandler<object, KeyEventArgs>(txtCarNO_OnKeyPressUpEx);
                this.loadCarType();
                // The list is assigned from a worker thread. Until that finishes, the UI thread
                // keeps reading the old empty list.
                if (this.lstIssueInfo == null || this.lstIssueInfo.Count == 0) Task.Factory.StartNew(() => { this.lstIssueInfo = this.BLL.GetAll(""); });
                if (EnvironmentInfo.CurrentSystemInfo.Monthcar_Defer_Chargestand_Flag == 1)
                {
                    this.cmbMonthStandard.Visible = true;
                    this.dtEndDateNew.Enabled = false;
                    this.dtBeginDateNew.Enabled = false;
                    this.txtDebt.Enabled = false;
                    loadMonthChargingStandard();
                }
                else
                {
                    this.cmbMonthStandard.Visible = false;
                    this.dtEndDateNew.Enabled = true;
                    this.dtBeginDateNew.Enabled = true;
                    this.txtDebt.Enabled = true;
                

                }
            }
            catch (Exception ex)
            {
                XtraMessageBoxHelper.Error(crm.GetString("LoadPageFailure", ""));
                WriteException.Write(ex);
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds the standard list with only the standards whose car type name equals the
        /// selected car type. A leading empty item keeps index 0 meaning no standard. SetModel
        /// selects the car type, so this runs each time a car is loaded.
        /// </summary>
        private void cmbCarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbMonthStandard.Properties.Items.Clear();
            this.cmbMonthStandard.Properties.Items.Add("");
            foreach (ParkMonthChargingStandard info in this.listStandard)
            {
                if (this.cmbCarType.Text == info.ParkCarType.name)
                {
                    this.cmbMonthStandard.Properties.Items.Add(info.Name);
                }
            }
        }
        private void loadCarType()
        {
            this.cmbCarType.Properties.Items.Clear();
            // Only entries with type 1 and enable_flag set are offered.
            lstCarType = EnvironmentInfo.ListCardTypeInfo.FindAll(v => v.type == 1 && v.enable_flag);
            foreach (park_car_type info in this.lstCarType)
            {
                this.cmbCarType.Properties.Items.Add(info.name);
            }
        }
        /// <summary>
        /// Fills the standard combo with every standard, unfiltered, until a car type is selected
        /// and cmbCarType_SelectedIndexChanged narrows it.
        /// </summary>
        private void loadMonthChargingStandard()
        {
            this.cmbMonthStandard.Properties.Items.Clear();
            this.cmbMonthStandard.Properties.Items.Add("");
            listStandard = chargeBLL.GetAll();
            foreach (ParkMonthChargingStandard info in this.listStandard)
            {
                this.cmbMonthStandard.Properties.Items.Add(info.Name);
            }
        }
        #region 业务方法
        /// <summary>
        /// Returns CurrentInfo itself, not a copy, with the new begin and end dates cut to their
        /// date part. The shared record therefore holds the new range before Defer is even called.
        /// </summary>
        private IssueManage getModel()
        {
            IssueManage info = CurrentInfo;
            info.end_time = this.dtEndDateNew.DateTime.Date;
            info.strat_time = this.dtBeginDateNew.DateTime.Date;
            return info;
        }
        //获取签发记录的Model
        private IssueManageRecord getIssueRecordModel()
        {
            IssueManageRecord m = new IssueManageRecord();
            try
            {
                m.car_number = this.txtCarNO.Text;
                m.create_operator = LoginManagement.CurrentLoginUserName;
                m.OptTime = DateTime.Now;
                m.debt = Convert.ToDecimal(this.txtDebt.Text);
                m.end_time = this.dtEndDateNew.DateTime;
                m.start_time = this.dtBeginDateNew.DateTime;
                m.operate_type = 2;
                if (this.txtCarNO.Tag != null && this.txtCarNO.Tag is IssueManage && ((IssueManage)this.txtCarNO.Tag).ParkCarNO != null && ((IssueManage)this.txtCarNO.Tag).ParkCarNO.employee != null)
                {
                    m.person_id = ((IssueManage)this.txtCarNO.Tag).ParkCarNO.employee.id;
                    m.person_name = ((IssueManage)this.txtCarNO.Tag).ParkCarNO.employee.name.Fullname;
                    m.car_number = ((IssueManage)this.txtCarNO.Tag).ParkCarNO.car_number;
                    m.car_number_id = ((IssueManage)this.txtCarNO.Tag).ParkCarNO.id;
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return m;
        }
        /// <summary>
        /// Checks run in order: end not before start, plate known to the business layer, standard
        /// chosen when flag is 1, plate format valid, Tag holding an IssueManage. The record
        /// fetched by GetByCarNO only proves the plate exists; what is saved is CurrentInfo via
        /// getModel. On success, both the current and new date pickers show the saved range.
        /// </summary>
        private void ucButtonList1_OnClickBtnUpdate(object t, EventArgs k)
        {

                if (dtEndDateNew.DateTime < dtBeginDateNew.DateTime)
                {
                    XtraMessageBoxHelper.Error("结束日期不能小于开始日期");
                    return;
                }
            IssueManage info = this.BLL.GetByCarNO(this.txtCarNO.Text);
            if (info == null)
            { XtraMessageBoxHelper.Error(crm.GetString("NotAuthorParkNumber", "")); }
            else if (EnvironmentInfo.CurrentSystemInfo.Monthcar_Defer_Chargestand_Flag == 1 && string.IsNullOrEmpty(Convert.ToString(this.cmbMonthStandard.SelectedItem)))
            {XtraMessageBoxHelper.Error(crm.GetString("SelectStandanderCharge", ""));}
            else
            {
                if (!Framework.Utility.fun.CheckCarNO(this.txtCarNO.Text))
                {
                    XtraMessageBoxHelper.Error(crm.GetString("IlegalLicensePlant", ""));
                    this.txtCarNO.Focus();
                }
                else
                {
                    if (this.txtCarNO.Tag == null || !(this.txtCarNO.Tag is IssueManage))
                    {
                        XtraMessageBoxHelper.Error(crm.GetString("NotAuthorParkNumber", ""));
                    }
                    else
                    {
                        IssueManage m = this.getModel();
                        IssueManageRecord mr = this.getIssueRecordModel();
                        // Defer receives the updated record and its history entry together and
                        // reports success as a bool.
                        bool isDone = this.BLL.Defer(m, mr);
                        if (isDone)
                        {
                            XtraMessageBoxHelper.Information(crm.GetString("SaveSuccuss", ""));
                            this.dtBeginDate.DateTime = m.strat_time;
                            this.dtEndDate.DateTime = m.end_time;
                            this.dtBeginDateNew.DateTime = m.strat_time;
                            this.dtEndDateNew.DateTime = m.end_time;
                        }
                        else
                        {
                            XtraMessageBoxHelper.Error(crm.GetString("SaveFailed", ""));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows a record and makes it the shared CurrentInfo. ParkCarNO and park_car_type are
        /// dereferenced directly, while a missing employee gives an empty owner. Selecting the car
        /// type triggers the standard-list rebuild. The new-date pickers start as copies of the
        /// current range.
        /// </summary>
        private void SetModel(IssueManage info)
        {
            CurrentInfo = info;
            this.txtCarNO.Tag = info;
            this.txtCarNO.Text = info.ParkCarNO.car_number;
            this.txtCarPerson.Text = info.ParkCarNO.employee == null ? "" : info.ParkCarNO.employee.name.Fullname;
            this.cmbCarType.SelectedItem = info.park_car_type.name;
            this.dtBeginDate.Text = info.strat_time.ToShortDateString();
            this.dtEndDate.Text = info.end_time.ToShortDateString();
            this.dtBeginDateNew.Text = info.strat_time.ToShortDateString();
            this.dtEndDateNew.Text = info.end_time.ToShortDateString();
        }
        private void txtCarNO_OnKeyPressUpEx(object sender, KeyEventArgs e)
        {
            // Lookups start only after more than five characters, and they need an exact plate
            // match in the cache with an id above zero.
            if (this.txtCarNO.Text.Length > 5)
            {
                IssueManage info = this.lstIssueInfo.Find(v => v.ParkCarNO.car_number == this.txtCarNO.Text);
                if (info != null && info.id > 0)
                {
                    // Index 0 is the empty standard entry, so any earlier standard choice is
                    // cleared before the new car is loaded.
                    this.cmbMonthStandard.SelectedIndex = 0;
                    this.txtCarNO.Tag = info;
                    this.SetModel(info);
                }
            }
        }

        #endregion
        /// <summary>
        /// Opens the selection dialog modally; the chosen records come back through
        /// OnDeviceSelected.
        /// </summary>
        private void pictureBoxFindPerson_Click(object sender, EventArgs e)
        {
            UI.Issue.frmSelectIssueInfo frm = new UI.Issue.frmSelectIssueInfo();
            frm.OnDeviceSelected += new Framework.Delegate.BindDataSourceHandler<IssueManage>(frm_OnDeviceSelected);
            frm.ShowDialog();
        }
        void frm_OnDeviceSelected(List<IssueManage> List)
        {
            //情况月租单状态
            this.cmbMonthStandard.SelectedIndex = 0;
            // Only the first selected record is used; a null or empty selection loads a blank
            // IssueManage.
            if (List == null || List.Count == 0) this.SetModel(new IssueManage());
            else this.SetModel(List[0]);
        }

        /// <summary>
        /// For ChargeType 1 the standard adds TimeUnit months to the car's current end date; any
        /// other type adds TimeUnit days. Either way the standard's Amount becomes the fee. Because
        /// the base is CurrentInfo.end_time and not the picker, switching standards does not stack.
        /// For example, ChargeType 1 with TimeUnit 3 moves the end from the 10th to the 10th three
        /// months later. The new start date is left unchanged.
        /// </summary>
        private void cmbMonthStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParkMonthChargingStandard monthstandard=listStandard.Find(v => v.Name == this.cmbMonthStandard.SelectedItem.ToString());
            if (monthstandard != null)
            {
                if (monthstandard.ChargeType == 1)
                {
                    this.dtEndDateNew.Text = CurrentInfo.end_time.AddMonths(monthstandard.TimeUnit).ToShortDateString();
                    this.txtDebt.Text = monthstandard.Amount.ToString();

                }
                else
                {
                    this.dtEndDateNew.Text = CurrentInfo.end_time.AddDays(monthstandard.TimeUnit).ToShortDateString();
                    this.txtDebt.Text = monthstandard.Amount.ToString();
                }
            }               
        }

        private void SearchBtn_Click(object sender, EventArgs e)
        {
            // The business object is created by type and assembly name through fun.CreateObj and
            // used through IIssueManage.
            IIssueManage iIssue = (IIssueManage)fun.CreateObj("ElsaFen.MC.BLL.IssueManage.Issue", "ElsaFen.MC.BLL.IssueManage");
            DataSet ds = new DataSet();
            // The chosen expiry date is passed as yyyy-MM-dd text. The first table of the result
            // feeds the grid.
            ds = iIssue.GetParkAuthorize(endtimtxt.DateTime.ToString("yyyy-MM-dd"));

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dt in ds.Tables[0].Rows)
                {
                    if (!string.IsNullOrEmpty(dt["endtime"].ToString()))
                    {
                        // Cuts each endtime value carrying a time of day down to its yyyy-MM-dd
                        // text, so the grid shows dates only.
                        dt["endtime"] = DateTime.Parse(dt["endtime"].ToString()).ToString("yyyy-MM-dd");
                    }
                }
                this.AuThgridcontrol.DataSource = ds.Tables[0];
            }
            else
            {
                // An empty result clears the grid rather than keeping the previous search.
                this.AuThgridcontrol.DataSource = null;
            }
        }

        /// <summary>
        /// Applies the same new range and amount to every checked grid row, one Defer call per
        /// plate. A failed Defer or an exception asks whether to continue; answering anything but
        /// Yes stops the remaining rows. The closing message is shown however the loop ends.
        /// </summary>
        private void UpdateBtn_Click(object sender, EventArgs e)
        {
            //批量延期
            if (newstarttime.DateTime > newendtime.DateTime)
            {
                XtraMessageBoxHelper.Error("结束日期不能小于开始日期");
            }
            else
            {

                IIssueManage iIssue = (IIssueManage)fun.CreateObj("ElsaFen.MC.BLL.IssueManage.Issue", "ElsaFen.MC.BLL.IssueManage");
                // The grid uses checkbox multi-select, so these are the checked rows' handles.
                int[] rows = this.gridView2.GetSelectedRows();
                if (rows.Length < 1)
                {
                    XtraMessageBoxHelper.Error("未选择任何车牌");
                }
                else
                {
                    string cardno = "";
                    foreach (int n in rows)
                    {
                        IssueManage issueManage = new IssueManage();

                        try
                        {
                            DataRow dt = this.gridView2.GetDataRow(n);//记录列表中选定的那一行的所有内容
                            // The plate is read by position, the second column of the bound table,
                            // so it depends on the column order GetParkAuthorize returns.
                            cardno = dt.ItemArray[1].ToString();//当前这一行的车牌号码

                            // Each row gets a fresh record from the business layer. A plate it
                            // cannot find, or a fee that fails to parse, ends up in the catch
                            // prompt below.
                            issueManage = iIssue.GetByCarNO(cardno);                           
                            issueManage.debt = Convert.ToDecimal(this.fee.Text);
                            issueManage.end_time = this.newendtime.DateTime.Date;
                            issueManage.strat_time = this.newstarttime.DateTime.Date;
                                IssueManageRecord mr = IssueRecordModel(cardno, this.fee.Text, this.newstarttime.DateTime.Date, this.newendtime.DateTime.Date, issueManage);
                                bool isDone = this.BLL.Defer(issueManage, mr);
                                if (!isDone)
                                {
                                    DialogResult dr = MessageBox.Show(string.Format("车牌号码{0}延期失败,是否继续其他车牌延期操作？", cardno), "延期失败", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    if (DialogResult.Yes != dr)
                                        break;
                                }                            
                        }
                        catch (Exception ex)
                        {
                            DialogResult dr = MessageBox.Show(string.Format("车牌号码{0}延期失败,是否继续其他车牌延期操作？:{1}", cardno, ex.Message), "延期失败", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (DialogResult.Yes != dr)
                                break;
                            continue;
                        }
                    }
                    XtraMessageBoxHelper.Information("延期操作结束");
                }
            }
        }

        //签发记录
        private IssueManageRecord IssueRecordModel(string cardno,string debt,DateTime begintime,DateTime endtime, IssueManage issueManage)
        {
            IssueManageRecord m = new IssueManageRecord();
            try
            {
                m.car_number =cardno;
                m.create_operator = LoginManagement.CurrentLoginUserName;
                m.OptTime = DateTime.Now;
                m.debt = Convert.ToDecimal(debt);

                m.end_time = endtime;
                m.start_time = begintime;
                m.operate_type = 2;

                m.person_id = issueManage.ParkCarNO.employee.id;
                m.person_name = issueManage.ParkCarNO.employee.name.Fullname;
                m.car_number = issueManage.ParkCarNO.car_number;
                m.car_number_id = issueManage.ParkCarNO.id;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return m;
        }

        /// <summary>
        /// Keeps the batch range tied to the search date: the start is the day after the chosen
        /// expiry date and the end is one month later. Choosing the 28th gives a start on the 29th
        /// and an end on the 29th of the next month.
        /// </summary>
        private void endtimtxt_EditValueChanged(object sender, EventArgs e)
        {
            this.newstarttime.DateTime=endtimtxt.DateTime.Date.AddDays(1);
           this.newendtime.DateTime=newstarttime.DateTime.AddMonths(1);
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base class release the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Builds both tabs. btnSave is bound to ucButtonList1_OnClickBtnUpdate, the batch grid
        /// uses checkbox row selection read by UpdateBtn_Click, and Load is bound to
        /// frmCardType_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUnit = new DevExpress.XtraEditors.LabelControl();
            this.panelControlEnd = new DevExpress.XtraEditors.PanelControl();
            this.panelbottom = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btnSave = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxFindPerson = new System.Windows.Forms.PictureBox();
            this.txtCarNO = new ElsaFen.UI.ControlBase.txtCarNO();
            this.txtCarPerson = new DevExpress.XtraEditors.TextEdit();
            this.lblCarPerson = new DevExpress.XtraEditors.LabelControl();
            this.lblCarNO = new DevExpress.XtraEditors.LabelControl();
            this.dtEndDateNew = new DevExpress.XtraEditors.DateEdit();
            this.dtEndDate = new DevExpress.XtraEditors.DateEdit();
            this.cmbMonthStandard = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbCarType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtBeginDateNew = new DevExpress.XtraEditors.DateEdit();
            this.txtDebt = new DevExpress.XtraEditors.TextEdit();
            this.dtBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.lblBeginEndDateNew = new DevExpress.XtraEditors.LabelControl();
            this.lblBeginEndDate = new DevExpress.XtraEditors.LabelControl();
            this.lblCarType = new DevExpress.XtraEditors.LabelControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.SearchBtn = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.AuThgridcontrol = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.perid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.endtime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.UpdateBtn = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.fee = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.newendtime = new DevExpress.XtraEditors.DateEdit();
            this.newstarttime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.endtimtxt = new DevExpress.XtraEditors.DateEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEnd)).BeginInit();
            this.panelControlEnd.SuspendLayout();
            this.panelbottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFindPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateNew.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonthStandard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDateNew.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDateNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuThgridcontrol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newendtime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newendtime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newstarttime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newstarttime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtimtxt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtimtxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUnit
            // 
            this.lblUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblUnit.Location = new System.Drawing.Point(36, 355);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(28, 17);
            this.lblUnit.TabIndex = 12;
            this.lblUnit.Text = "金额";
            // 
            // panelControlEnd
            // 
            this.panelControlEnd.Controls.Add(this.panelbottom);
            this.panelControlEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlEnd.Location = new System.Drawing.Point(0, 0);
            this.panelControlEnd.Name = "panelControlEnd";
            this.panelControlEnd.Size = new System.Drawing.Size(911, 557);
            this.panelControlEnd.TabIndex = 21;
            // 
            // panelbottom
            // 
            this.panelbottom.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.panelbottom.Controls.Add(this.tabControl1);
            this.panelbottom.Controls.Add(this.panel1);
            this.panelbottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelbottom.Location = new System.Drawing.Point(2, 2);
            this.panelbottom.Name = "panelbottom";
            this.panelbottom.Size = new System.Drawing.Size(907, 553);
            this.panelbottom.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(907, 498);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox11);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(899, 471);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "固定车延期";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.btnSave);
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.label4);
            this.groupBox11.Controls.Add(this.label3);
            this.groupBox11.Controls.Add(this.label2);
            this.groupBox11.Controls.Add(this.label1);
            this.groupBox11.Controls.Add(this.pictureBoxFindPerson);
            this.groupBox11.Controls.Add(this.txtCarNO);
            this.groupBox11.Controls.Add(this.txtCarPerson);
            this.groupBox11.Controls.Add(this.lblCarPerson);
            this.groupBox11.Controls.Add(this.lblCarNO);
            this.groupBox11.Controls.Add(this.dtEndDateNew);
            this.groupBox11.Controls.Add(this.dtEndDate);
            this.groupBox11.Controls.Add(this.cmbMonthStandard);
            this.groupBox11.Controls.Add(this.cmbCarType);
            this.groupBox11.Controls.Add(this.dtBeginDateNew);
            this.groupBox11.Controls.Add(this.txtDebt);
            this.groupBox11.Controls.Add(this.dtBeginDate);
            this.groupBox11.Controls.Add(this.lblBeginEndDateNew);
            this.groupBox11.Controls.Add(this.lblUnit);
            this.groupBox11.Controls.Add(this.lblBeginEndDate);
            this.groupBox11.Controls.Add(this.lblCarType);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Location = new System.Drawing.Point(3, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(893, 465);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSave.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseForeColor = true;
            this.btnSave.AutoSize = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.Location = new System.Drawing.Point(532, 434);
            this.btnSave.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(128, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Click += new System.EventHandler(this.ucButtonList1_OnClickBtnUpdate);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(352, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 63;
            this.label5.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(352, 189);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 63;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(352, 305);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 63;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(349, 252);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 63;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(352, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 63;
            this.label1.Text = "*";
            // 
            // pictureBoxFindPerson
            // 
            this.pictureBoxFindPerson.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxFindPerson.Image = global::ElsaFen.MC.Controls.Properties.Resources.Find;
            this.pictureBoxFindPerson.Location = new System.Drawing.Point(390, 55);
            this.pictureBoxFindPerson.Name = "pictureBoxFindPerson";
            this.pictureBoxFindPerson.Size = new System.Drawing.Size(28, 17);
            this.pictureBoxFindPerson.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFindPerson.TabIndex = 62;
            this.pictureBoxFindPerson.TabStop = false;
            this.pictureBoxFindPerson.Click += new System.EventHandler(this.pictureBoxFindPerson_Click);
            // 
            // txtCarNO
            // 
            this.txtCarNO.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.txtCarNO.Appearance.Options.UseFont = true;
            this.txtCarNO.Location = new System.Drawing.Point(204, 51);
            this.txtCarNO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCarNO.Name = "txtCarNO";
            this.txtCarNO.Size = new System.Drawing.Size(142, 24);
            this.txtCarNO.TabIndex = 1;
            // 
            // txtCarPerson
            // 
            this.txtCarPerson.EditValue = "";
            this.txtCarPerson.Enabled = false;
            this.txtCarPerson.Location = new System.Drawing.Point(204, 116);
            this.txtCarPerson.Name = "txtCarPerson";
            this.txtCarPerson.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.txtCarPerson.Properties.Appearance.Options.UseFont = true;
            this.txtCarPerson.Properties.Mask.EditMask = "d";
            this.txtCarPerson.Size = new System.Drawing.Size(135, 24);
            this.txtCarPerson.TabIndex = 2;
            // 
            // lblCarPerson
            // 
            this.lblCarPerson.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCarPerson.Location = new System.Drawing.Point(36, 117);
            this.lblCarPerson.Name = "lblCarPerson";
            this.lblCarPerson.Size = new System.Drawing.Size(28, 17);
            this.lblCarPerson.TabIndex = 19;
            this.lblCarPerson.Text = "车主";
            // 
            // lblCarNO
            // 
            this.lblCarNO.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCarNO.Location = new System.Drawing.Point(36, 51);
            this.lblCarNO.Name = "lblCarNO";
            this.lblCarNO.Size = new System.Drawing.Size(56, 17);
            this.lblCarNO.TabIndex = 20;
            this.lblCarNO.Text = "车牌号码";
            // 
            // dtEndDateNew
            // 
            this.dtEndDateNew.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.dtEndDateNew.Enabled = false;
            this.dtEndDateNew.Location = new System.Drawing.Point(369, 300);
            this.dtEndDateNew.Name = "dtEndDateNew";
            this.dtEndDateNew.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.dtEndDateNew.Properties.Appearance.Options.UseFont = true;
            this.dtEndDateNew.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDateNew.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDateNew.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtEndDateNew.Size = new System.Drawing.Size(138, 24);
            this.dtEndDateNew.TabIndex = 8;
            // 
            // dtEndDate
            // 
            this.dtEndDate.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.dtEndDate.Enabled = false;
            this.dtEndDate.Location = new System.Drawing.Point(369, 244);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.dtEndDate.Properties.Appearance.Options.UseFont = true;
            this.dtEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtEndDate.Size = new System.Drawing.Size(138, 24);
            this.dtEndDate.TabIndex = 5;
            // 
            // cmbMonthStandard
            // 
            this.cmbMonthStandard.Location = new System.Drawing.Point(530, 246);
            this.cmbMonthStandard.Name = "cmbMonthStandard";
            this.cmbMonthStandard.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.cmbMonthStandard.Properties.Appearance.Options.UseFont = true;
            this.cmbMonthStandard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMonthStandard.Properties.DropDownItemHeight = 24;
            this.cmbMonthStandard.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbMonthStandard.Size = new System.Drawing.Size(130, 24);
            this.cmbMonthStandard.TabIndex = 6;
            this.cmbMonthStandard.SelectedIndexChanged += new System.EventHandler(this.cmbMonthStandard_SelectedIndexChanged);
            // 
            // cmbCarType
            // 
            this.cmbCarType.Enabled = false;
            this.cmbCarType.Location = new System.Drawing.Point(204, 183);
            this.cmbCarType.Name = "cmbCarType";
            this.cmbCarType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.cmbCarType.Properties.Appearance.Options.UseFont = true;
            this.cmbCarType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCarType.Properties.DropDownItemHeight = 24;
            this.cmbCarType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbCarType.Size = new System.Drawing.Size(135, 24);
            this.cmbCarType.TabIndex = 3;
            // 
            // dtBeginDateNew
            // 
            this.dtBeginDateNew.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.dtBeginDateNew.Enabled = false;
            this.dtBeginDateNew.Location = new System.Drawing.Point(202, 299);
            this.dtBeginDateNew.Name = "dtBeginDateNew";
            this.dtBeginDateNew.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.dtBeginDateNew.Properties.Appearance.Options.UseFont = true;
            this.dtBeginDateNew.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeginDateNew.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeginDateNew.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtBeginDateNew.Size = new System.Drawing.Size(135, 24);
            this.dtBeginDateNew.TabIndex = 7;
            // 
            // txtDebt
            // 
            this.txtDebt.EditValue = "0";
            this.txtDebt.Enabled = false;
            this.txtDebt.Location = new System.Drawing.Point(202, 352);
            this.txtDebt.Name = "txtDebt";
            this.txtDebt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.txtDebt.Properties.Appearance.Options.UseFont = true;
            this.txtDebt.Properties.Mask.EditMask = "d";
            this.txtDebt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDebt.Size = new System.Drawing.Size(135, 24);
            this.txtDebt.TabIndex = 9;
            // 
            // dtBeginDate
            // 
            this.dtBeginDate.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.dtBeginDate.Enabled = false;
            this.dtBeginDate.Location = new System.Drawing.Point(202, 243);
            this.dtBeginDate.Name = "dtBeginDate";
            this.dtBeginDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.dtBeginDate.Properties.Appearance.Options.UseFont = true;
            this.dtBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeginDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeginDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtBeginDate.Size = new System.Drawing.Size(135, 24);
            this.dtBeginDate.TabIndex = 4;
            // 
            // lblBeginEndDateNew
            // 
            this.lblBeginEndDateNew.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBeginEndDateNew.Location = new System.Drawing.Point(36, 305);
            this.lblBeginEndDateNew.Name = "lblBeginEndDateNew";
            this.lblBeginEndDateNew.Size = new System.Drawing.Size(56, 17);
            this.lblBeginEndDateNew.TabIndex = 22;
            this.lblBeginEndDateNew.Text = "新有效期";
            // 
            // lblBeginEndDate
            // 
            this.lblBeginEndDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBeginEndDate.Location = new System.Drawing.Point(36, 249);
            this.lblBeginEndDate.Name = "lblBeginEndDate";
            this.lblBeginEndDate.Size = new System.Drawing.Size(42, 17);
            this.lblBeginEndDate.TabIndex = 22;
            this.lblBeginEndDate.Text = "有效期";
            // 
            // lblCarType
            // 
            this.lblCarType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCarType.Location = new System.Drawing.Point(36, 183);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(42, 17);
            this.lblCarType.TabIndex = 21;
            this.lblCarType.Text = "车类型";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.SearchBtn);
            this.tabPage2.Controls.Add(this.AuThgridcontrol);
            this.tabPage2.Controls.Add(this.UpdateBtn);
            this.tabPage2.Controls.Add(this.fee);
            this.tabPage2.Controls.Add(this.labelControl3);
            this.tabPage2.Controls.Add(this.newendtime);
            this.tabPage2.Controls.Add(this.newstarttime);
            this.tabPage2.Controls.Add(this.labelControl2);
            this.tabPage2.Controls.Add(this.labelControl1);
            this.tabPage2.Controls.Add(this.endtimtxt);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(899, 471);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "批量延期";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // SearchBtn
            // 
            this.SearchBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SearchBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.SearchBtn.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.SearchBtn.Appearance.Options.UseBackColor = true;
            this.SearchBtn.Appearance.Options.UseForeColor = true;
            this.SearchBtn.AutoSize = true;
            this.SearchBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SearchBtn.Location = new System.Drawing.Point(323, 19);
            this.SearchBtn.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.SearchBtn.Name = "SearchBtn";
            this.SearchBtn.Size = new System.Drawing.Size(128, 25);
            this.SearchBtn.TabIndex = 72;
            this.SearchBtn.Click += new System.EventHandler(this.SearchBtn_Click);
            // 
            // AuThgridcontrol
            // 
            this.AuThgridcontrol.Cursor = System.Windows.Forms.Cursors.Default;
            this.AuThgridcontrol.Location = new System.Drawing.Point(3, 50);
            this.AuThgridcontrol.MainView = this.gridView2;
            this.AuThgridcontrol.Name = "AuThgridcontrol";
            this.AuThgridcontrol.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.AuThgridcontrol.Size = new System.Drawing.Size(864, 360);
            this.AuThgridcontrol.TabIndex = 71;
            this.AuThgridcontrol.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.perid,
            this.name,
            this.number,
            this.endtime});
            this.gridView2.GridControl = this.AuThgridcontrol;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView2.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // perid
            // 
            this.perid.Caption = "id";
            this.perid.FieldName = "perid";
            this.perid.Name = "perid";
            // 
            // name
            // 
            this.name.Caption = "车主姓名";
            this.name.FieldName = "name";
            this.name.Name = "name";
            this.name.OptionsColumn.AllowEdit = false;
            this.name.OptionsColumn.ReadOnly = true;
            this.name.Visible = true;
            this.name.VisibleIndex = 1;
            this.name.Width = 256;
            // 
            // number
            // 
            this.number.Caption = "车牌号码";
            this.number.FieldName = "number";
            this.number.Name = "number";
            this.number.OptionsColumn.AllowEdit = false;
            this.number.OptionsColumn.ReadOnly = true;
            this.number.Visible = true;
            this.number.VisibleIndex = 2;
            this.number.Width = 260;
            // 
            // endtime
            // 
            this.endtime.Caption = "到期日期";
            this.endtime.FieldName = "endtime";
            this.endtime.Name = "endtime";
            this.endtime.Visible = true;
            this.endtime.VisibleIndex = 0;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // UpdateBtn
            // 
            this.UpdateBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.UpdateBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.UpdateBtn.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.UpdateBtn.Appearance.Options.UseBackColor = true;
            this.UpdateBtn.Appearance.Options.UseForeColor = true;
            this.UpdateBtn.AutoSize = true;
            this.UpdateBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.UpdateBtn.Location = new System.Drawing.Point(599, 419);
            this.UpdateBtn.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.UpdateBtn.Name = "UpdateBtn";
            this.UpdateBtn.Size = new System.Drawing.Size(128, 25);
            this.UpdateBtn.TabIndex = 70;
            this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
            // 
            // fee
            // 
            this.fee.EditValue = "0";
            this.fee.Location = new System.Drawing.Point(436, 418);
            this.fee.Name = "fee";
            this.fee.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.fee.Properties.Appearance.Options.UseFont = true;
            this.fee.Properties.Mask.EditMask = "d";
            this.fee.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.fee.Size = new System.Drawing.Size(135, 24);
            this.fee.TabIndex = 68;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Location = new System.Drawing.Point(402, 421);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(28, 17);
            this.labelControl3.TabIndex = 69;
            this.labelControl3.Text = "金额";
            // 
            // newendtime
            // 
            this.newendtime.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.newendtime.Location = new System.Drawing.Point(248, 417);
            this.newendtime.Name = "newendtime";
            this.newendtime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.newendtime.Properties.Appearance.Options.UseFont = true;
            this.newendtime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.newendtime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.newendtime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.newendtime.Size = new System.Drawing.Size(138, 24);
            this.newendtime.TabIndex = 65;
            // 
            // newstarttime
            // 
            this.newstarttime.EditValue = new System.DateTime(2016, 5, 30, 0, 0, 0, 0);
            this.newstarttime.Location = new System.Drawing.Point(91, 416);
            this.newstarttime.Name = "newstarttime";
            this.newstarttime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.newstarttime.Properties.Appearance.Options.UseFont = true;
            this.newstarttime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.newstarttime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.newstarttime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.newstarttime.Size = new System.Drawing.Size(135, 24);
            this.newstarttime.TabIndex = 64;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Location = new System.Drawing.Point(16, 420);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 17);
            this.labelControl2.TabIndex = 66;
            this.labelControl2.Text = "新有效期";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(29, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 17);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "到期日期";
            // 
            // endtimtxt
            // 
            this.endtimtxt.EditValue = new System.DateTime(2018, 3, 28, 0, 0, 0, 0);
            this.endtimtxt.Location = new System.Drawing.Point(131, 20);
            this.endtimtxt.Name = "endtimtxt";
            this.endtimtxt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.endtimtxt.Properties.Appearance.Options.UseFont = true;
            this.endtimtxt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endtimtxt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endtimtxt.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.endtimtxt.Size = new System.Drawing.Size(135, 24);
            this.endtimtxt.TabIndex = 5;
            this.endtimtxt.EditValueChanged += new System.EventHandler(this.endtimtxt_EditValueChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 498);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(907, 55);
            this.panel1.TabIndex = 2;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Caption = "Check";
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // ucMonthDefer
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlEnd);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucMonthDefer";
            this.Size = new System.Drawing.Size(911, 557);
            this.Load += new System.EventHandler(this.frmCardType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEnd)).EndInit();
            this.panelControlEnd.ResumeLayout(false);
            this.panelbottom.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFindPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateNew.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonthStandard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDateNew.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDateNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBeginDate.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuThgridcontrol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newendtime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newendtime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newstarttime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newstarttime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtimtxt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtimtxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
