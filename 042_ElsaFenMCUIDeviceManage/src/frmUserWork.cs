/*
 * Handles a shift handover for the last operator recorded at this workstation. On load it looks up
 * that work record, gathers the operator's turnover, manual gate-open count and free-release
 * count, and shows them through SetInfo. Editing the advance recomputes the total and received
 * amounts. OK reads the boxes back with GetInfo, marks the work record ended, saves the summary
 * linked to that record, then either exits the process or closes the dialog. The constructor's
 * flag decides whether cancel is enabled, whether a second confirmation is asked, and whether OK
 * may end the process.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.Common.Entities;
using Framework.Utility;

namespace ElsaFen.MC.UI.DeviceManage
{
    public partial class frmUserWork : BelviFen.UI.Base.FrmBase
    {
        private ElsaFen.MC.BLL.ChargingStandard.UserWorkRecord bizUserWorkRecord = new BLL.ChargingStandard.UserWorkRecord();
        private ElsaFen.MC.BLL.ChargingStandard.UserWork bizUserWork = new BLL.ChargingStandard.UserWork();
        private ElsaFen.MC.BLL.DeviceRecord.RecordOut bizRecordOut = new BLL.DeviceRecord.RecordOut();
        /// <summary>
        /// Work record of the station's last operator, set in the load handler; GetInfo, SetInfo
        /// and the OK handler take its user ID, name and id from here.
        /// </summary>
        private ParkUserWorkRecord lastInfo = null;
        private bool ApplicationQuit = false; //是否退出应用程序，默认为否
        public frmUserWork(bool applicationQuitEx)
        {
            InitializeComponent();
            this.txtAdvanceAmount.TextChanged += new EventHandler(txtAdvanceAmount_TextChanged);
            ApplicationQuit = applicationQuitEx;
            this.FormCloseing += new BelviFen.UI.Base.FrmBase.Closeing(FrmUserWork_FormCloseing);
            // When the dialog isn't opened for quitting, cancel stays disabled.
            this.btnCancel.Enabled = ApplicationQuit;
        }

        /// <summary>
        /// Attached in the constructor to the base form's closing notification.
        /// </summary>
        private void FrmUserWork_FormCloseing()
        {
            if (!ApplicationQuit)
            {
                this.EnableExit = false;
            }
        }

        void txtAdvanceAmount_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit of the advance amount; total and received are both reset to
            // advance plus turnover, so any amount typed into the received box is overwritten.
            // Example: advance 50 and turnover 120.5 give "170.50". An entry that can't be read
            // as a number, such as an emptied box, leaves both as they were.
            double advance;
            if (Double.TryParse(this.txtAdvanceAmount.Text, out advance))
                txtSumCharge.Text=txtReceiveAmount.Text = (advance + Double.Parse(this.txtCharge4.Text)).ToString("#0.00");
        }

        /// <summary>
        /// Advance starts at zero, so total and actual both start equal to the turnover. Any
        /// exception here, including from the data lookups, is only logged, and the boxes keep
        /// their designer default of "0".
        /// </summary>
        private void frmOpenGateVisitTC_Load(object sender, EventArgs e)
        {
            try
            {
                lastInfo = this.bizUserWorkRecord.GetLastUserID(EnvironmentInfo.CurrentWorkStationName); //获取最后一个工作人员
                this.FormCaption = crm.GetString("frmUserWork", "");
                ParkUserWork entity = new ParkUserWork();
                entity.turnover = Double.Parse(this.bizRecordOut.GetUserCharge4(lastInfo.UserID).ToString());
                entity.total_amount = entity.turnover;
                entity.actual_amount = entity.turnover;
                // Both counts are looked up by the last operator's user ID, the same key used for
                // the turnover.
                entity.open_by_hand_num = this.bizRecordOut.GetOpenHandByUserID(lastInfo.UserID);
                entity.freeout_car_num = this.bizRecordOut.GetFreeOutByUserID(lastInfo.UserID);
                entity.advance_amount = 0;
                this.SetInfo(entity);
            }
            catch (Exception er)
            {
                WriteException.Write(er);
            }
        }
        
        private void frmOpenGateVisitTC_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 获取界面的值
        /// </summary>
        /// <returns></returns>
        private ParkUserWork GetInfo()
        {
            // User ID and name come from lastInfo rather than from the boxes, so the saved summary
            // always belongs to the operator loaded on open.
            return new ParkUserWork()
             {
                 actual_amount = Double.Parse(this.txtReceiveAmount.Text),
                 advance_amount = Double.Parse(txtAdvanceAmount.Text),
                 total_amount = Double.Parse(this.txtSumCharge.Text),
                 turnover = Double.Parse(this.txtCharge4.Text),
                 open_by_hand_num = Int32.Parse(this.txtOpenByHand.Text),
                 freeout_car_num = Int32.Parse(this.txtFreeOut.Text),
                 UserID = lastInfo.UserID,
                 UserName = lastInfo.UserName
             };
        }

        /// <summary>
        /// 设置界面的对象
        /// </summary>
        /// <param name="info"></param>
        private void SetInfo(ParkUserWork info)
        {
            try
            {
                // Amounts are written with two decimals and counts with none; for example 7.5
                // shows as "7.50" and 3 as "3".
                this.txtReceiveAmount.Text = info.actual_amount.ToString("#0.00");
                this.txtAdvanceAmount.Text = info.advance_amount.ToString("#0.00");
                this.txtSumCharge.Text = info.total_amount.ToString("#0.00");
                this.txtCharge4.Text = info.turnover.ToString("#0.00");
                this.txtOpenByHand.Text = info.open_by_hand_num.ToString("#0");
                this.txtFreeOut.Text = info.freeout_car_num.ToString("#0");
                // The name comes from lastInfo, not from the entity passed in.
                this.txtUserName.Text = lastInfo.UserName;
            }
            catch (Exception er)
            {
                WriteException.Write(er);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This is a text comparison against the two-decimal form that SetInfo and the advance
            // handler write.
            if (txtReceiveAmount.Text == "0.00")
            {
                if (MessageBox.Show("实际金额为0，您确认换班吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
            }

            // A station with no last operator shows the failure message, whether or not the dialog
            // was opened for quitting.
            if (lastInfo == null)
            {
                XtraMessageBoxHelper.Error(crm.GetString("ShiftChangeFailure", ""));
                return;
            }

            // Only a dialog opened for quitting asks this second confirmation.
            if (ApplicationQuit)
            {
                if (XtraMessageBoxHelper.ConfirmYesNo(crm.GetString("OperationShiftChangeSure", "")) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            // The amounts are read before the shift is marked ended, so a box that can't be read
            // stops the handover before anything is saved.
            ParkUserWork entity=this.GetInfo();
            // The ended record is saved first, and its id then links the saved summary to it.
            lastInfo.EndDate = DateTime.Now;
            lastInfo.Remark = "system auto";
            //更新底层最后一次工作人员的信息为已结束
            bizUserWorkRecord.Update(lastInfo);

            entity.userWorkRecordID = lastInfo.id;
            this.bizUserWork.Update(entity);
            try
            {
                // The process ends only when quitting is both allowed and requested; otherwise
                // only this dialog closes.
                if (Application.AllowQuit && ApplicationQuit)
                {//判断是否有退出权限和请求退出
                    Environment.Exit(0);
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception er)
            {
                WriteException.Write(er);
            }

        }

        /// <summary>
        /// Reachable only when the dialog was opened for quitting, since the constructor disables
        /// the button otherwise; nothing is saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
