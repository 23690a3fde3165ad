/*
 * Edits one temporary charging standard entry. The constructor's model argument picks between a
 * begin/end time range and a single period field. SetStandardEx loads an entity into the editors
 * and keeps it as CurrentInfo, and GetStandardEx writes the editors back into that same object.
 * The charge-once check box zeroes and disables the per-unit editors; unchecking it restores every
 * editor from CurrentInfo. Changing the end time shows the "next day" label when the range wraps
 * past midnight.
 */
using System;

using ElsaFen.Common.Entities;
using ElsaFen.UI.ControlBase;

namespace ElsaFen.MC.Controls.ChargingStandar
{
    public partial class ucChargingStandarEx : ModuleBase
    {
        /// <summary>
        /// Shared by all three flows. After SetStandardEx it is the caller's own instance, so a
        /// later GetStandardEx writes straight into the caller's object.
        /// </summary>
        ParkTempChargingStandardEx CurrentInfo = new ParkTempChargingStandardEx();
        public int Model { get { return _Model; } set { _Model = value; } }
        /// <summary>
        /// Copied into CurrentInfo.Seq by GetStandardEx and overwritten from info.Seq by
        /// SetStandardEx and by unchecking charge-once.
        /// </summary>
        public int Seq { get { return _Seq; }set { _Seq = value; } }
        private int _Model = 1;
        private int _Seq = 1;

        public void ReloadLanguage()
        {
        }

        public ucChargingStandarEx(int Model)
        {
            InitializeComponent();
            // The layout is chosen here by the argument. The parameterless constructor keeps the
            // designer defaults: time range shown, period field hidden, first-charge panel hidden.
            ShowEnable(Model);
            if (EnvironmentInfo.ShowFirstCharge)
            {
                panel1.Visible = true;
            }

        }
        public ucChargingStandarEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A model of 1 shows the begin/end time range. Any other value, such as 2, shows the
        /// period editor with its minute label instead.
        /// </summary>
        public void ShowEnable(int Model)
        {
            if (Model == 1)     //时间段
            {
                lblTimePeriod.Visible = true;
                txtBeginTime.Visible = true;
                txtEndTime.Visible = true;
                labelControl8.Visible = true;
                lblPre.Visible = false;
                txtPreiodHour.Visible = false;
                lblFenZhongPre.Visible = false;
            }
            else
            {
                lblTimePeriod.Visible = false;
                txtBeginTime.Visible = false;
                txtEndTime.Visible = false;
                labelControl8.Visible = false;
                lblPre.Visible = true;
                txtPreiodHour.Visible = true;
                lblFenZhongPre.Visible = true;
            }
        }

        /// <summary>
        /// Fills and returns the same CurrentInfo instance on every call. If a field fails to
        /// parse, the error is logged and null is returned. Fields before it keep their new values
        /// in CurrentInfo and the rest keep their previous ones.
        /// </summary>
        public ParkTempChargingStandardEx GetStandardEx()
        {
            try
            {
                CurrentInfo.EndTime = DateTime.Parse(txtEndTime.Text.ToString());
                CurrentInfo.StartTime = DateTime.Parse(txtBeginTime.Text.ToString());
                // The period editor is parsed even while it is hidden, so it must still hold
                // digits; its designer default is "30".
                CurrentInfo.UnitTimeAll = int.Parse(txtPreiodHour.Text);
                CurrentInfo.UnitTime = int.Parse(txtUnitTime.Text);
                // The mapping is inverted: checked stores 0 and unchecked stores 1. SetStandardEx
                // reads it back with PayPerOnce == 0.
                CurrentInfo.PayPerOnce = ckbChargeOnce.Checked ? 0 : 1;
                CurrentInfo.PeriodMoneySum = double.Parse(txtMaxPreCharge.Text);
                CurrentInfo.PerStand = double.Parse(txtPreCharge.Text);
                CurrentInfo.FirstChargeMiniute = int.Parse(txtFirstChargeTime.Text);
                CurrentInfo.FirstChargeMoney =int.Parse(txtFirstChargeMoney.Text);
                CurrentInfo.Seq = Seq;

            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
                return null;
            }
            return CurrentInfo;
        }

        public void SetStandardEx(ParkTempChargingStandardEx info)
        {
            CurrentInfo = info;
            txtEndTime.EditValue = info.EndTime.ToShortTimeString();
            txtBeginTime.EditValue = info.StartTime.ToShortTimeString();
            txtMaxPreCharge.EditValue = txtMaxPreCharge.Text = info.PeriodMoneySum.ToString();
            txtPreiodHour.EditValue = txtPreiodHour.Text = info.UnitTimeAll.ToString();
            txtUnitTime.EditValue = txtUnitTime.Text = info.UnitTime.ToString();
            ckbChargeOnce.Checked =info.PayPerOnce == 0;
            txtPreCharge.EditValue = txtPreCharge.Text = info.PerStand.ToString();
            txtFirstChargeMoney.EditValue = txtFirstChargeMoney.Text = info.FirstChargeMoney.ToString();
            txtFirstChargeTime.EditValue = txtFirstChargeTime.Text = info.FirstChargeMiniute.ToString();
            Seq = info.Seq;
        }

        private void ckbChargeOnce_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbChargeOnce.Checked)
            {
                txtPreCharge.Enabled = false;
                txtUnitTime.Enabled = false;
                txtFirstChargeMoney.Enabled = false;
                txtFirstChargeTime.Enabled = false;
                // Zeroing the text as well means GetStandardEx parses 0 for these fields instead
                // of stale values.
                txtPreCharge.EditValue = txtPreCharge.Text = "0";
                txtUnitTime.EditValue = txtUnitTime.Text = "0";
                txtFirstChargeMoney.EditValue = txtFirstChargeMoney.Text = "0";
                txtFirstChargeTime.EditValue = txtFirstChargeTime.Text = "0";
            }
            else
            {
                txtPreCharge.Enabled = true;
                txtUnitTime.Enabled = true;
                txtFirstChargeMoney.Enabled = true;
                txtFirstChargeTime.Enabled = true;
                // All editors are restored, not only the four that were re-enabled. For example, a
                // PerStand of 5 loaded by SetStandardEx becomes 0 when the box is checked and 5
                // again when it is unchecked.
                txtEndTime.EditValue = CurrentInfo.EndTime.ToShortTimeString();
                txtBeginTime.EditValue = CurrentInfo.StartTime.ToShortTimeString();
                txtMaxPreCharge.EditValue = txtMaxPreCharge.Text = CurrentInfo.PeriodMoneySum.ToString();
                txtPreiodHour.EditValue = txtPreiodHour.Text = CurrentInfo.UnitTimeAll.ToString();
                txtUnitTime.EditValue = txtUnitTime.Text = CurrentInfo.UnitTime.ToString();
                txtPreCharge.EditValue = txtPreCharge.Text = CurrentInfo.PerStand.ToString();
                txtFirstChargeMoney.EditValue = txtFirstChargeMoney.Text = CurrentInfo.FirstChargeMoney.ToString();
                txtFirstChargeTime.EditValue = txtFirstChargeTime.Text = CurrentInfo.FirstChargeMiniute.ToString();
                Seq = CurrentInfo.Seq;
            }
        }

        private void txtEndTime_EditValueChanged(object sender, EventArgs e)
        {
            // Both strings hold only a time, so the parsed values share today's date and the
            // comparison is by time of day. With begin 08:00, an end of 07:00 or 08:00 shows the
            // label, while 20:00 hides it. Only end-time edits reach this check.
            if (DateTime.Parse(txtEndTime.Text.ToString()) <= DateTime.Parse(txtBeginTime.Text.ToString()))
            {
                // Follows the end editor's visibility, so in period mode the label stays hidden.
                lblTomorrow.Visible = txtEndTime.Visible;
            }
            else
            {
                lblTomorrow.Visible = false;
            }
        }
    }
}
