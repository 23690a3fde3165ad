/*
 * Edits the temporary-parking charging standard for one park and car type. On Load the combo boxes
 * are filled and the stored standards are cached; selecting a car type finds its stored standard
 * and SetModel rebuilds the form, with one tab (a ucChargingStandarEx) per rule, kept in
 * ucControls under its Seq. Adding or closing a tab moves CurrentSeq up or down, and that counter
 * must stay equal to the tab count and to the highest key. Saving runs CheckValiDate() on the
 * common fields, then GetModel writes the form into CurrentShowInfo, then CheckValiDate(info)
 * checks the rules, and only then Update is called.
 */
namespace ElsaFen.MC.Controls.ChargingStandar
{
    #region 引用
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTab;
    using Framework.Utility;
    using ElsaFen.Common.Entities;
    using ElsaFen.MC.BLL.ChargingStandard;
    using ElsaFen.MC.BLL.SystemSetting;
    using ElsaFen.UI.ControlBase;
    using ElsaFen.UI.ControlsHelp;

    #endregion

    public partial class ucChargingStandar : ModuleBase
    {
        #region constructor
        /// <summary>
        /// Starts with no tabs and with the left help panel collapsed to 48 px; pictureBox1_Click_1
        /// switches it between 48 and 350 px.
        /// </summary>
        public ucChargingStandar()
        {
            this.InitializeComponent();
            // The design-time tab pages are removed, so tabs come only from SetModel or
            // pictureEdit1_Click. This keeps the tab positions, ucControls keys and CurrentSeq
            // aligned.
            this.xtraTabControl1.TabPages.Clear();
            this.groupBoxLeft.Width = 48;
            this.tableLayoutPanelLeft.Visible = false;
        }
        #endregion

        #region Field

        /// <summary>
        /// Stored standards that have a car type. It stays null until Load runs, and
        /// cmbCarType_SelectedIndexChanged calls Find on it.
        /// </summary>
        private List<ParkTempChargingStandard> currentStandardLst;
        /// <summary>
        /// Parks and car types are matched to combo items by name. If two share a name, List.Find
        /// returns the first.
        /// </summary>
        private List<park> lstPark = new List<park>();
        private List<park_car_type> lstCarType = new List<park_car_type>();
        
        /// <summary>
        /// One rule editor per Seq, from 1 to CurrentSeq; GetModel walks it to rebuild the rule
        /// list.
        /// </summary>
        private Dictionary<int, ucChargingStandarEx> ucControls = new Dictionary<int, ucChargingStandarEx>();

        private ParkBLL bizPark = new ParkBLL();
        private CardTypeBLL bizCarType = new CardTypeBLL();
        private TempChargingStandard bizTempStandard = new TempChargingStandard();
        /// <summary>
        /// The entity being edited. It can be an item of currentStandardLst, so GetModel and the
        /// example handlers change that cached item in place, even when no save follows.
        /// </summary>
        private ParkTempChargingStandard CurrentShowInfo = new ParkTempChargingStandard();
        /// <summary>
        /// The number of rule tabs, which is also the Seq of the last one; pictureEdit1_Click caps
        /// it at 6.
        /// </summary>
        private int CurrentSeq = 0;

        #endregion

        #region public

        /// <summary>
        /// Rebuilds the localized items of both combos; it also resets cmbCharge_mode to index 0.
        /// </summary>
        public void ReloadLanguage()
        {
            this.LoadNatureDay();
        }

        #endregion

        #region private

        #region event

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Clears the markers from an earlier attempt, so only the first field that fails this
            // time is flagged.
            this.errorProvider.Clear();

            // The first pass checks raw editor values before GetModel parses them.
            if (!this.CheckValiDate())
            {
                return;
            }

            // GetModel writes into CurrentShowInfo, so the edited values remain in that entity
            // even if the next check rejects the save.
            ParkTempChargingStandard info = this.GetModel();
            // The second pass checks the rule list; it may also set a missing car type to the
            // entry with id 1.
            if (!this.CheckValiDate(info))

            {
                return;
            }
            // The bool returned decides which message is shown; nothing is rolled back on failure.
            bool result = this.bizTempStandard.Update(info);

            if (result)
            {
                //判断部否已经加载了当前车类型(一个车场只会有一个同一车类型的临时收费参数)
                if (this.currentStandardLst.Find(v=>v.id == info.id) == null)
                {
                    // Keeps the cache in step, so choosing this car type again shows the saved
                    // values instead of an empty form.
                    currentStandardLst.Add(info);
                }

                XtraMessageBoxHelper.Information(this.crm.GetString("SaveSuccuss"));
            }
            else
            {
                XtraMessageBoxHelper.Error(this.crm.GetString("SaveFailed"));
            }
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucChargingStandar_Load(object sender, EventArgs e)
        {
            // LoadNatureDay runs first so cmbCharge_mode has items and index 0 before any SetModel
            // call. The car type is selected last because its handler needs lstPark, lstCarType
            // and currentStandardLst.
            this.LoadNatureDay();
            this.LoadPark();
            this.loadCarType();
            // Only standards with a car type are kept, because the car type handler reads
            // ParkCarType.name on every item.
            this.currentStandardLst = bizTempStandard.GetAll().FindAll(v => v.ParkCarType != null);

            // Moving from -1 to 0 raises cmbCarType_SelectedIndexChanged, which shows the stored
            // standard of the first car type.
            this.cmbCarType.SelectedIndex = 0;
        }

        /// <summary>
        /// 加载自然日
        /// </summary>
        private void LoadNatureDay()
        {
            // The order of the items matters, because NaturalDays is SelectedIndex + 1: the
            // cmbNatureDay item gives 1 and the cmb24Hours item gives 2.
            this.cmbNautreDayControl.Properties.Items.Clear();
            this.cmbNautreDayControl.Properties.Items.Add(crm.GetString("cmbNatureDay"));
            this.cmbNautreDayControl.Properties.Items.Add(crm.GetString("cmb24Hours"));

            // Index 0 is the time-period mode (ChargeModel 1) and index 1 the cycle mode
            // (ChargeModel 2). Validation, tab titles and rule editors all branch on this index.
            this.cmbCharge_mode.Properties.Items.Clear();
            this.cmbCharge_mode.Properties.Items.Add(crm.GetString("addTimePeriod"));
            this.cmbCharge_mode.Properties.Items.Add(crm.GetString("addPeriod"));
            // If the index changes, cmbCharge_mode_SelectedIndexChanged enables ckbBestraddle.
            this.cmbCharge_mode.SelectedIndex = 0;
        }

        /// <summary>
        /// 加载车场
        /// </summary>
        private void LoadPark()
        {
            // Names are appended to the items; the list keeps the objects that GetModel finds by
            // name.
            this.lstPark = this.bizPark.Get();
            foreach (park p in this.lstPark)
            {
                this.cmbPark.Properties.Items.Add(p.name);
            }
        }

        /// <summary>
        /// 加载车辆类型
        /// </summary>
        private void loadCarType()
        {
            // Takes only enabled entries with type 2 from the shared EnvironmentInfo list.
            this.lstCarType = EnvironmentInfo.ListCardTypeInfo.FindAll(v => v.type == 2 && v.enable_flag == true);
            foreach (park_car_type p in this.lstCarType)
            {
                this.cmbCarType.Properties.Items.Add(p.name);
            }
            // Nothing is left selected, so the later SelectedIndex = 0 in Load is a real change
            // and raises the handler.
            this.cmbCarType.SelectedIndex = -1;
        }

        /// <summary>
        /// 获取当前参数信息实体
        /// </summary>
        /// <returns></returns>
        private ParkTempChargingStandard GetModel()
        {
            // Reusing CurrentShowInfo carries its identity and its fields not on the form (such as
            // the MRT values) through to Update; a new entity is used only when no standard is
            // shown.
            if (this.CurrentShowInfo == null)
                this.CurrentShowInfo = new ParkTempChargingStandard();
            ParkTempChargingStandard currenInfo = this.CurrentShowInfo;

            try
            {
                currenInfo.BestraddleTime = this.ckbBestraddle.Checked ? 1 : 0;
                // Time-period mode (index 0) gives ChargeModel 1 and cycle mode gives 2; SetModel
                // reverses this with - 1.
                currenInfo.ChargeModel = this.cmbCharge_mode.SelectedIndex + 1;
                currenInfo.CysFreeMinutes = this.ckbFreeTimeFor.Checked ? 1 : 0;
                // A text that does not parse throws, which skips every later assignment; the catch
                // below still returns the half-filled entity.
                currenInfo.FreeMinutes = int.Parse(this.txtFreeTime.Text);
                currenInfo.IncludingFlag = this.ckbChargeTimeCantainFreeTime.Checked ? 1 : 0;
                currenInfo.MaxFeePerDay = double.Parse(this.txtParkAllDay.Text);
                currenInfo.Name = this.cmbCarType.SelectedText + "standard";
                currenInfo.NaturalDays = this.cmbNautreDayControl.SelectedIndex + 1;
                // SelectedItem must not be null here; CheckValiDate() has already rejected an
                // empty park or car type before a save.
                currenInfo.Park = this.lstPark.Find(v => v.name == this.cmbPark.SelectedItem.ToString());
                currenInfo.ParkCarType = this.lstCarType.Find(v => v.name == this.cmbCarType.SelectedItem.ToString());
                currenInfo.ScrollingBillingFlag = this.ckbRollCharge.Checked ? 1 : 0;
                // Read even when rolling charge is off; ckbRollCharge_CheckedChanged resets this
                // text to "0" on every toggle.
                currenInfo.RollingChargeLimit = double.Parse(this.txtRollMaxCharge.Text);
                currenInfo.Status = 1;
                // The rule list is cleared and refilled from the open tabs, so rules whose tabs
                // were closed are dropped.
                if (currenInfo.LstParkTempChargingStandardEx == null)
                    currenInfo.LstParkTempChargingStandardEx = new List<ParkTempChargingStandardEx>();
                else
                    currenInfo.LstParkTempChargingStandardEx.Clear();
                foreach (var ucCharging in this.ucControls)
                {
                    // A rule that fails to parse comes back null: the list stops before it, and the
                    // rule checks see it incomplete.
                    ParkTempChargingStandardEx standard = ucCharging.Value.GetStandardEx();
                    if (standard == null)
                        break;
                    // Each rule gets a back-reference to its parent before it is added.
                    standard.ParkTempChargingStandard = currenInfo;
                    currenInfo.LstParkTempChargingStandardEx.Add(standard);
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged; CheckValiDate(info) then judges whatever was
                // filled in.
                WriteException.Write(ex);
            }

            return currenInfo;
        }

        /// <summary>
        /// 显示临时参数
        /// </summary>
        /// <param name="Info">要显示的临时参数</param>
        private void SetModel(ParkTempChargingStandard Info)
        {
            // A car type with no stored standard is shown with the values of a new entity. A
            // ChargeModel or NaturalDays of 0 gives index -1, which clears that combo's selection.
            if (Info == null)
            {
                Info = new ParkTempChargingStandard();
            }
            // For example, ChargeModel 2 selects cycle mode, whose handler disables ckbBestraddle.
            this.cmbCharge_mode.SelectedIndex = Info.ChargeModel - 1;
            this.ckbFreeTimeFor.Checked = Info.CysFreeMinutes == 1;
            this.txtFreeTime.Text = Info.FreeMinutes.ToString();
            this.ckbChargeTimeCantainFreeTime.Checked = Info.IncludingFlag == 1;
            this.txtParkAllDay.Text = Info.MaxFeePerDay.ToString();
            this.cmbPark.SelectedItem = Info.Park != null ? Info.Park.name : "";
            // Only set when present, so a standard without a car type leaves the current car type
            // selected.
            if (Info.ParkCarType != null) this.cmbCarType.SelectedItem = Info.ParkCarType.name;
            // A change of Checked runs ckbRollCharge_CheckedChanged, which resets the nature-day
            // index and the limit text. That is why NaturalDays and RollingChargeLimit are set
            // after this line.
            this.ckbRollCharge.Checked = Info.ScrollingBillingFlag == 1;
            this.cmbNautreDayControl.SelectedIndex = Info.NaturalDays - 1;
            this.txtRollMaxCharge.Text = Info.RollingChargeLimit.ToString();
            this.ckbBestraddle.Checked = Info.BestraddleTime == 1;
            // Tabs, editors and counter are cleared together so they start the rebuild aligned.
            this.xtraTabControl1.TabPages.Clear();

            this.ucControls.Clear();
            this.CurrentSeq = 0;
            // The mode is unlocked here and locked again as soon as one rule tab is built, because
            // existing rule editors are made for one mode.
            this.cmbCharge_mode.Enabled = true;
            if (Info.LstParkTempChargingStandardEx == null)
                return;

            // Looks up Seq i + 1 rather than position i, so tabs follow Seq order. It stops at the
            // first gap: rules with Seq 1, 2 and 4 yield tabs 1 and 2, since i = 2 finds no Seq 3.
            for (int i = 0; i < Info.LstParkTempChargingStandardEx.Count; i++)
            {
                this.cmbCharge_mode.Enabled = false; //参数加载时禁用
                ParkTempChargingStandardEx ressInfo = Info.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == i + 1);
                if (ressInfo == null)
                    return;
                // CurrentSeq ends at the last loaded Seq, so a later add continues the numbering.
                this.CurrentSeq = ressInfo.Seq;
                // The editor is built for the mode now selected (index + 1), which SetModel set
                // from ChargeModel.
                ucChargingStandarEx ucControl = new ucChargingStandarEx(this.cmbCharge_mode.SelectedIndex + 1);
                ucControl.Seq = this.CurrentSeq;
                ucControl.SetStandardEx(ressInfo);
                this.ucControls.Add(this.CurrentSeq, ucControl);
                XtraTabPage xtraTabPage = new XtraTabPage();
                xtraTabPage.Controls.Add(ucControl);
                ucControl.Dock = System.Windows.Forms.DockStyle.Fill;
                xtraTabPage.Name = "xtraTabPage" + this.CurrentSeq.ToString();
                xtraTabPage.Size = new System.Drawing.Size(623, 206);
                // The title is the localized mode label followed by the Seq, such as the
                // time-period label plus "3".
                xtraTabPage.Text = (this.cmbCharge_mode.SelectedIndex == 0 ? crm.GetString("lblTimePeriod.Text") : crm.GetString("lblPre.Text")) + this.CurrentSeq.ToString();
                this.xtraTabControl1.TabPages.Add(xtraTabPage);
                this.xtraTabControl1.SelectedTabPage = xtraTabPage;
            }
        }

        /// <summary>
        /// 添加时段、周期(Tab页面、参数配置控件)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            // With 6 tabs open a seventh is refused, with a message that names time zones or
            // cycles depending on the mode.
            if(this.CurrentSeq >=6)
            {
                if (cmbCharge_mode.SelectedIndex == 0)
                    XtraMessageBoxHelper.Error(crm.GetString("NoMoreThanSixTimeZone"));
                else
                {
                    XtraMessageBoxHelper.Error(crm.GetString("NoMoreThanSixCycle"));
                }
                return;
            }

            // Incremented first, so the first tab gets Seq 1 and each Seq equals its tab position.
            this.CurrentSeq += 1;
            // Locks the mode while any rule exists.
            this.cmbCharge_mode.Enabled = false;//参数加载时禁用

            // With no mode selected, time-period mode is used.
            if (this.cmbCharge_mode.SelectedIndex == -1)
            {
                cmbCharge_mode.SelectedIndex = 0;
            }
            ucChargingStandarEx ucControl = new ucChargingStandarEx(this.cmbCharge_mode.SelectedIndex + 1);
            ucControl.Seq = this.CurrentSeq;
            // Dictionary.Add throws on a duplicate key; keys stay unique as long as CurrentSeq
            // matches the tab count.
            this.ucControls.Add(this.CurrentSeq, ucControl);
            XtraTabPage xtraTabPage = new XtraTabPage();
            
            xtraTabPage.Controls.Add(ucControl);
            ucControl.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabPage.Name = "xtraTabPage" + this.CurrentSeq.ToString();
            xtraTabPage.Size = new System.Drawing.Size(623, 206);
            xtraTabPage.Text = (this.cmbCharge_mode.SelectedIndex == 0 ? crm.GetString("lblTimePeriod.Text") : crm.GetString("lblPre.Text")) + this.CurrentSeq.ToString();
            this.xtraTabControl1.TabPages.Add(xtraTabPage);
            this.xtraTabControl1.SelectedTabPage = xtraTabPage;
        }

        /// <summary>
        /// 删除一个时段或一个周期
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e"></param>
        private void xtraTabControl1_CloseButtonClick(object sender, EventArgs e)
        {
            // No tabs are left, so only the mode combo is unlocked.
            if (this.CurrentSeq <= 0)
            {
                this.cmbCharge_mode.Enabled = true; 
                return;
            }
            // Removes the highest Seq and the last tab page, whichever tab's close button raised
            // the event. With 3 tabs, closing any of them removes Seq 3.
            this.ucControls.Remove(this.CurrentSeq);
            this.xtraTabControl1.TabPages.RemoveAt(this.CurrentSeq - 1);
            this.CurrentSeq--;
            // When the last rule is gone the mode can be chosen again.
            if (this.CurrentSeq == 0)
            {
                this.cmbCharge_mode.Enabled = true;
            }
        }

        /// <summary>
        /// CheckBox滚动互斥
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbRollCharge_CheckedChanged(object sender, EventArgs e)
        {
            // The limit and the nature-day choice are only editable while rolling charge is on.
            this.txtRollMaxCharge.Enabled = this.ckbRollCharge.Checked;
            this.cmbNautreDayControl.Enabled = this.ckbRollCharge.Checked;
            // Each toggle resets both: index 0 is the nature-day item and the limit goes to "0".
            this.cmbNautreDayControl.SelectedIndex = 0;
            this.txtRollMaxCharge.Text = "0";
        }

        #endregion

        #region validate

        /// <summary>
        /// 验证通用输入(车场、车类型、免费时间、最高收费金额)
        /// </summary>
        /// <returns>验证结果</returns>
        public bool CheckValiDate()
        {
            // Checks in a fixed order and stops at the first bad field, marking it with
            // errorProvider and focusing it. A parse failure lands in the catch and returns false
            // without a marker.
            bool result = true;

            try
            {
                if (this.cmbPark.SelectedItem == null||this.cmbPark.SelectedItem.ToString()=="")
                {
                    this.errorProvider.SetError(this.cmbPark, crm.GetString("RequiredField"));
                    this.cmbPark.Focus();
                    return false;
                }
                if (this.cmbCarType.SelectedItem == null || this.cmbCarType.SelectedItem.ToString() == "")
                {
                    this.errorProvider.SetError(this.cmbCarType, crm.GetString("RequiredField"));
                    this.cmbCarType.Focus();
                    return false;
                }
                // Free time must be a multiple of 15 and at most 5 characters: 45 passes, 20
                // fails, 0 passes.
                if (this.txtFreeTime.Text.Trim().Length > 5 || int.Parse(this.txtFreeTime.Text) % 15 != 0)
                {
                    this.errorProvider.SetError(this.txtFreeTime, crm.GetString("msgFreeTimeError"));
                    this.txtFreeTime.Focus();
                    return false;
                }

                // A negative multiple such as -15 passes the check above, so only this one rejects
                // it.
                if (int.Parse(this.txtFreeTime.Text) < 0 || int.Parse(this.txtFreeTime.Text) % 15 != 0)
                {
                    this.errorProvider.SetError(this.txtFreeTime, crm.GetString("msgFreeTimeError"));
                    this.txtFreeTime.Focus();
                    return false;
                }

                // Accepts 0 to 10000, the same upper bound as the spin edit's MaxValue.
                if (double.Parse(this.txtParkAllDay.Text) < 0 || double.Parse(this.txtParkAllDay.Text) > 10000)
                {
                    this.errorProvider.SetError(this.txtParkAllDay, crm.GetString("TopChargeBeyondValue"));
                    this.txtParkAllDay.Focus();
                    return false;
                }

                // The rolling limit and the nature-day choice are checked only when rolling charge
                // is on.
                if (this.ckbRollCharge.Checked)
                {
                    if (double.Parse(this.txtRollMaxCharge.Text) < 0 || double.Parse(this.txtRollMaxCharge.Text) > 10000)
                    {
                        this.errorProvider.SetError(this.txtRollMaxCharge, crm.GetString("ScrollTopChargeBeyondValue"));
                        this.txtRollMaxCharge.Focus();
                        return false;
                    }

                    if (this.cmbNautreDayControl.SelectedIndex < 0)
                    {
                        this.errorProvider.SetError(this.cmbNautreDayControl, crm.GetString("ScrollChargePleaseSelectNatureDay"));
                        this.txtRollMaxCharge.Focus();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 验证所有输入
        /// </summary>
        /// <param name="info">要验证的停车参数</param>
        /// <returns>验证结果</returns>
        private bool CheckValiDate(ParkTempChargingStandard info)
        {
            // Checks each rule on its own first, then checks how the rules together cover a day;
            // the first failure shows a message and returns false.
            try
            {
                // Falls back to the car type with id 1; FirstOrDefault gives null if there is
                // none.
                if (info.ParkCarType == null || info.ParkCarType.id == 0)
                {
                    info.ParkCarType = EnvironmentInfo.ListCardTypeInfo.FirstOrDefault(v => v.id == 1);
                }
                // At least one rule is needed; GetModel can leave the list empty when the first
                // tab yields no rule.
                if (info.LstParkTempChargingStandardEx == null || info.LstParkTempChargingStandardEx.Count <= 0)
                {
                    XtraMessageBoxHelper.Error(this.crm.GetString("msgNeedOnePreiod"));
                    return false;
                }
                foreach (ParkTempChargingStandardEx item in info.LstParkTempChargingStandardEx)
                {
                    ParkTempChargingStandardEx m = item;
                    // Units are in minutes and must be multiples of 15; a unit of 0 is only
                    // allowed with PayPerOnce 0.
                    if (m.UnitTime % 15 != 0)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("msgPreiodChargeError"));
                        return false;
                    }

                    if (m.UnitTime == 0 && m.PayPerOnce != 0)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("UnitCostNotZero"));
                        return false;
                    }

                    // Every amount and duration of the rule must be non-negative.
                    if (m.FirstChargeMiniute < 0 || m.FirstChargeMoney < 0 || m.PeriodMoneySum < 0 || m.PerStand < 0 || m.UnitTime < 0 || m.UnitTimeAll < 0)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("ParamZeor"));
                        return false;
                    }
                    // The period total is capped at 1000.
                    if (m.PeriodMoneySum < 0 || m.PeriodMoneySum > 1000)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("CycleCostBeyondValue"));
                        return false;
                    }
                    // The first-charge amount checks apply only when PayPerOnce is not 0.
                    if (m.PayPerOnce != 0 && (m.FirstChargeMoney < 0 || m.FirstChargeMoney > 1000))
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("FirstChargeMoneyOverLimit"));
                        return false;
                    }
                    if (m.PayPerOnce != 0 && m.FirstChargeMoney > m.PeriodMoneySum)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("FirstChargeMoneyOverPerTime"));
                        return false;
                    }
                    // The first-charge minutes must be a multiple of 15 in every case.
                    if (m.FirstChargeMiniute % 15 != 0)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("FirstChargeTimeError"));
                        return false;
                    }
                    if (m.PayPerOnce != 0 && (m.FirstChargeMiniute < 0 || m.FirstChargeMiniute > 1000))
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("FirstChargeTimeOverLimit"));
                        return false;
                    }
                    // In cycle mode the first-charge minutes must fit in the cycle length.
                    if ((this.cmbCharge_mode.SelectedIndex == 1) && (m.PayPerOnce != 0) && (m.FirstChargeMiniute > m.UnitTimeAll))
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("FirstChargeTimeOverPerTime"));
                        return false;
                    }
                    // In time mode the span wraps past midnight when start >= end: 20:00 to 08:00
                    // gives 720 minutes, and equal times give 1440.
                    if ((this.cmbCharge_mode.SelectedIndex == 0) && (m.PayPerOnce != 0) &&
                        (m.FirstChargeMiniute > ((m.StartTime >= m.EndTime) ?
                        (m.EndTime.AddDays(1) - m.StartTime).TotalMinutes : (m.EndTime - m.StartTime).TotalMinutes)
                        )
                        )
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("FirstChargeTimeOverPerTime"));
                        return false;
                    }
                    // The unit price must be between 0 and 1000.
                    if (m.PerStand < 0 || m.PerStand > 1000)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("UnitCostValue"));
                        return false;
                    }
                    // The unit must fit in its segment. In time mode, equal start and end allow up
                    // to 1440; otherwise the unit may not exceed the absolute difference of the
                    // two times (08:00 to 20:00 gives 720). In cycle mode the unit may not exceed
                    // UnitTimeAll.
                    if ((this.cmbCharge_mode.SelectedIndex == 0 && ((m.EndTime == m.StartTime && m.UnitTime > 1440) || (m.EndTime != m.StartTime && Math.Abs((m.EndTime - m.StartTime).TotalMinutes) < m.UnitTime))) || (this.cmbCharge_mode.SelectedIndex == 1 && m.UnitTime > m.UnitTimeAll))
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("UnitCostBeyondTimeZoneOrCycle"));
                        return false;
                    }
                }
                // In time mode each segment must end where the next begins, the last one wrapping
                // to Seq 1, and all spans must add up to 1440 minutes.
                if (this.cmbCharge_mode.SelectedIndex == 0)
                {
                    double timeSum = 0;
                    foreach (var item in info.LstParkTempChargingStandardEx)
                    {
                        ParkTempChargingStandardEx m = item;
                        var seq = m.Seq + 1;
                        if (m.EndTime > m.StartTime)
                        {
                            timeSum += Math.Abs((m.EndTime - m.StartTime).TotalMinutes);
                        }
                        else
                        {
                            timeSum += Math.Abs((m.EndTime.AddDays(1) - m.StartTime).TotalMinutes);
                        }
                        // The rule whose Seq equals the count links back to Seq 1. This assumes
                        // Seq runs from 1 to Count; if nextInfo is null, the access throws and the
                        // catch returns false.
                        if (m.Seq == info.LstParkTempChargingStandardEx.Count)
                        {
                            seq = 1;
                        }
                        ParkTempChargingStandardEx nextInfo = info.LstParkTempChargingStandardEx.FirstOrDefault(v => v.Seq == seq);
                        // Compares short time strings, so only the clock time counts and the date
                        // part is ignored.
                        if (m.EndTime.ToShortTimeString() != nextInfo.StartTime.ToShortTimeString())
                        {
                            XtraMessageBoxHelper.Error(this.crm.GetString("msgPerPreiodTimeError"));
                            return false;
                        }
                    }
                    // For example, 08:00–20:00 (720) plus 20:00–08:00 (720) gives 1440 and passes.
                    if (timeSum != 1440)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("msgPerPreiodTimeError"));
                        return false;
                    }
                }
                else
                {
                    // In cycle mode the cycle lengths must add up to 1440, such as 720 + 720. When
                    // PayPerOnce is 1, each cycle must also be a whole multiple of its unit: 720 %
                    // 60 = 0 passes.
                    var TimeAllSum = 0;
                    foreach (var item in info.LstParkTempChargingStandardEx)
                    {
                       ParkTempChargingStandardEx m = item;
                        TimeAllSum += m.UnitTimeAll;

                        if (m.PayPerOnce == 1 && (m.UnitTimeAll % m.UnitTime != 0))
                        {
                            XtraMessageBoxHelper.Error(crm.GetString("qqq",@"周期长度请设置为单位的整数倍"));
                            return false;                           
                        }
                    }
                    if (TimeAllSum != 1440)
                    {
                        XtraMessageBoxHelper.Error(this.crm.GetString("msgALLPreiodTimeError"));
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 是否跨时段折分隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCharge_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ckbBestraddle is enabled only in time-period mode.
            this.ckbBestraddle.Enabled = (this.cmbCharge_mode.SelectedIndex == 0);
        }

        /// <summary>
        /// 小型车和大型车改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection is ignored.
            if (this.cmbCarType.SelectedItem == null)
                return;

            // Matches by car type name. Find returns null when this car type has nothing stored;
            // SetModel then shows defaults, and GetModel later creates a new entity.
            this.CurrentShowInfo = this.currentStandardLst.Find(v => v.ParkCarType.name == this.cmbCarType.SelectedItem.ToString());

            this.SetModel(this.CurrentShowInfo);
        }

        /// <summary>
        /// 提供按周期的示例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Loads the cycle-mode example into CurrentShowInfo and shows it; this overwrites the
            // entity in place, and nothing is saved until btnSave is clicked.
            if (this.CurrentShowInfo == null)
                this.CurrentShowInfo = new ParkTempChargingStandard();
            ParkTempChargingStandard info = this.CurrentShowInfo;

            info.BestraddleTime = 0;
            info.ChargeModel = 2;
            info.CysFreeMinutes = 0;
            info.FreeMinutes = 30;
            info.IncludingFlag = 1;
            info.MaxFeePerDay = 25;
            info.MRTLotFlag = 0;
            info.MRTHour = "1";
            info.MRTFineMoney = 0;
            info.Name = this.cmbCarType.SelectedText + "standard";
            info.NaturalDays = this.cmbNautreDayControl.SelectedIndex + 1;
            // A park and a car type must be selected; a null SelectedItem throws here, with no
            // catch.
            info.Park = this.lstPark.Find(v => v.name == this.cmbPark.SelectedItem.ToString());
            info.ParkCarType = this.lstCarType.Find(v => v.name == this.cmbCarType.SelectedItem.ToString());
            info.ScrollingBillingFlag = 0;
            info.RollingChargeLimit = double.Parse(this.txtRollMaxCharge.Text);
            info.Status = 1;
            if (info.LstParkTempChargingStandardEx == null)
                info.LstParkTempChargingStandardEx = new List<ParkTempChargingStandardEx>();
            else
                info.LstParkTempChargingStandardEx.Clear();
            ParkTempChargingStandardEx standard = new ParkTempChargingStandardEx();
            // Both cycles are 720 minutes with 60-minute units, so they add up to 1440 and pass
            // the multiple-of-unit check. The times only carry the clock part.
            standard.EndTime = DateTime.Parse("2000-01-01 21:00:00");
            standard.StartTime = DateTime.Parse("2000-01-01 07:00:00");
            standard.UnitTimeAll = 720;
            standard.UnitTime = 60;
            standard.PayPerOnce = 1;
            if (this.cmbCarType.SelectedItem != null)
            {
                // The car type named by the TempareryCarA string gets the lower prices; any other
                // gets the higher ones.
                if (this.cmbCarType.SelectedItem.ToString() == this.crm.GetString("TempareryCarA"))
                {
                    standard.PeriodMoneySum = 10;
                    standard.PerStand = 3;
                }
                else
                {
                    standard.PeriodMoneySum = 20;
                    standard.PerStand = 4;
                }
            }
            standard.Seq = 1;
            standard.ParkTempChargingStandard = info;
            info.LstParkTempChargingStandardEx.Add(standard);
            ParkTempChargingStandardEx standard1 = new ParkTempChargingStandardEx();
            standard1.EndTime = DateTime.Parse("2000-01-01 07:00:00");
            standard1.StartTime = DateTime.Parse("2000-01-01 21:00:00");
            standard1.UnitTimeAll = 720;
            standard1.UnitTime = 60;
            standard1.PayPerOnce = 1;
            if (this.cmbCarType.SelectedItem != null)
            {
                if (this.cmbCarType.SelectedItem.ToString() == this.crm.GetString("TempareryCarA"))
                {
                    standard1.PeriodMoneySum = 15;
                    standard1.PerStand = 3;
                }
                else
                {
                    standard1.PeriodMoneySum = 25;
                    standard1.PerStand = 4;
                }
            }
            standard1.Seq = 2;
            standard1.ParkTempChargingStandard = info;
            info.LstParkTempChargingStandardEx.Add(standard1);
            this.SetModel(this.CurrentShowInfo);
        }

        /// <summary>
        /// 提供按时段的示例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Loads the time-period example into CurrentShowInfo in place and shows it.
            if (this.CurrentShowInfo == null)
                this.CurrentShowInfo = new ParkTempChargingStandard();
            ParkTempChargingStandard info = this.CurrentShowInfo;

            info.BestraddleTime = 1;
            info.ChargeModel = 1;
            info.CysFreeMinutes = 0;
            info.FreeMinutes = 30;
            info.IncludingFlag = 0;
            info.MaxFeePerDay = 65;
            info.MRTLotFlag = 0;
            info.MRTHour = "1";
            info.MRTFineMoney = 0;
            info.Name = this.cmbCarType.SelectedText + "standard";
            info.NaturalDays = this.cmbNautreDayControl.SelectedIndex + 1;
            info.Park = this.lstPark.Find(v => v.name == this.cmbPark.SelectedItem.ToString());
            info.ParkCarType = this.lstCarType.Find(v => v.name == this.cmbCarType.SelectedItem.ToString());
            info.ScrollingBillingFlag = 0;
            info.RollingChargeLimit = double.Parse(this.txtRollMaxCharge.Text);
            info.Status = 1;
            if (info.LstParkTempChargingStandardEx == null)
                info.LstParkTempChargingStandardEx = new List<ParkTempChargingStandardEx>();
            else
                info.LstParkTempChargingStandardEx.Clear();
            ParkTempChargingStandardEx standard = new ParkTempChargingStandardEx();
            // Seq 1 runs 20:00–08:00 and Seq 2 runs 08:00–20:00. Each end meets the other's start,
            // and 720 + 720 = 1440, so the chain check passes.
            standard.EndTime = DateTime.Parse("2000-01-01 08:00:00");
            standard.StartTime = DateTime.Parse("2000-01-01 20:00:00");
            standard.UnitTimeAll = 0;
            standard.UnitTime = 30;
            standard.PayPerOnce = 1;
            if (this.cmbCarType.SelectedItem != null)
            {
                if (this.cmbCarType.SelectedItem.ToString() == this.crm.GetString("TempareryCarA"))
                {
                    standard.PeriodMoneySum = 55;
                    standard.PerStand = 3;
                }
                else
                {
                    standard.PeriodMoneySum = 65;
                    standard.PerStand = 4;
                }
            }
            standard.Seq = 1;
            standard.ParkTempChargingStandard = info;
            info.LstParkTempChargingStandardEx.Add(standard);
            ParkTempChargingStandardEx standard1 = new ParkTempChargingStandardEx();
            standard1.EndTime = DateTime.Parse("2000-01-01 20:00:00");
            standard1.StartTime = DateTime.Parse("2000-01-01 08:00:00");
            standard1.UnitTimeAll = 0;
            standard1.UnitTime = 60;
            // The day segment has no unit price and a PayPerOnce and period total of 10.
            standard1.PayPerOnce = 10;
            standard1.PeriodMoneySum = 10;
            standard1.PerStand = 0;
            standard1.Seq = 2;
            standard1.ParkTempChargingStandard = info;
            info.LstParkTempChargingStandardEx.Add(standard1);
            SetModel(this.CurrentShowInfo);
        }

        /// <summary>
        /// 收费标准摘要
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDefaultChargeStandard_Click(object sender, EventArgs e)
        {
            // Reloads every stored standard that has a car type and shows the first one.
            this.currentStandardLst = bizTempStandard.GetAll().FindAll(v => v.ParkCarType != null);
            // Shows the first stored standard whatever car type is selected; with none stored, an
            // error is shown and the form is left as it is.
            if (this.currentStandardLst != null && this.currentStandardLst.Count > 0)
            {
                this.CurrentShowInfo = this.currentStandardLst[0];
                this.SetModel(this.CurrentShowInfo);
            }
            else
            {
                XtraMessageBoxHelper.Error(this.crm.GetString("ChargingStandardUnSet"));
            }
        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            // Any width other than 350 counts as collapsed, so a click expands the panel to 350
            // and shows the examples; a click at 350 collapses it back to 48.
            if (groupBoxLeft.Width == 350)
            {
                this.groupBoxLeft.Width = 48;
                this.tableLayoutPanelLeft.Visible = false;
            }
            else
            {
                this.groupBoxLeft.Width = 350;
                this.tableLayoutPanelLeft.Visible = true;
            }

        }

        private void groupBox3_MouseHover(object sender, EventArgs e)
        {
        }


        #endregion
    }
}
