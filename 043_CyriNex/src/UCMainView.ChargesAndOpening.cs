/*
 * Drives the operator's entry and exit lanes from shared state in StaticHelper: one current record
 * per side (m_CurInPart, m_CurOutPart) and a waiting queue per side (m_WaitInParts,
 * m_WaitOutParts). When a charge message arrives, MonthPartOutCarMessage fills the exit panel and
 * marks the current exit as matched. SureOpen then sends a checkout confirmation for a matched
 * exit, or a manual free or charge correction for an unmatched one. CannelOpenOutPart sends a
 * checkout cancel and moves on. PeplaceOutPart and PeplaceInPart pop the next queued record,
 * announce it over the socket and refresh the waiting counts through SetInOutCarPart. Most methods
 * catch their own exceptions, write a local note and upload an exception note.
 */
using System;
using System.Windows.Forms;
using Model;
using System.Threading;
using System.Drawing;
using FilesHelper;
using System.Diagnostics;
using System.Reflection;

namespace CyriNex
{
    public partial class UCMainView : UserControl
    {
        /// <summary>
        /// 临时车车出场消息
        /// </summary>
        /// <param name="overTimeCharge"></param>
        public void MonthPartOutCarMessage(OverTimeChargeJSon overTimeCharge)
        {
            try
            {
                // When m_WeChatPay is 1, the money-state label switches to the overtime text in
                // red and the current exit record's m_IsWeixin is set to -2.
                if (StaticHelper.m_Watchhouse.m_WeChatPay == 1)
                {
                    SendWeixinJSon sendJson = new SendWeixinJSon();
                    sendJson.carNumber = overTimeCharge.license;
                    sendJson.parkingMeterId = overTimeCharge.parkingMeterId;
                    lblMoneyState.Text = LangeHelper.GetText("MoneyState_Chaoshi");
                    lblMoneyState.ForeColor = Color.Red;
                    StaticHelper.m_CurOutPart.m_IsWeixin = -2;
                }
                cmbCarType.BringToFront();
                lblCarNumInfo.Text = overTimeCharge.license;
                // The label's Tag keeps the whole charge message, so other handlers can read it
                // back from the label.
                lblCarNumInfo.Tag = overTimeCharge;
                StaticHelper.m_CurOutPart.m_ParkingMeterId = overTimeCharge.parkingMeterId;

                // Each time label keeps the raw Java-style timestamp in its Tag and shows the
                // converted local time as "MM-dd HH:mm" in its Text.
                lblInTimeInfo.Tag = overTimeCharge.recordinTime;
                lblInTimeInfo.Text = StaticHelper.JavaToCSharpTime(overTimeCharge.recordinTime).ToString("MM-dd HH:mm");
                lblOutTimeInfo.Tag = overTimeCharge.recordoutTime;
                lblOutTimeInfo.Text = StaticHelper.JavaToCSharpTime(overTimeCharge.recordoutTime).ToString("MM-dd HH:mm");

                // The handler is detached while SetCarType runs and Tag and Text are set, so these
                // changes made in code do not run cmbCarType_SelectedIndexChanged. It is attached
                // again straight after.
                cmbCarType.SelectedIndexChanged -= cmbCarType_SelectedIndexChanged;
                SetCarType();
                cmbCarType.Tag = overTimeCharge.carTypeId;
                cmbCarType.Text = overTimeCharge.carTypeName;
                cmbCarType.SelectedIndexChanged += cmbCarType_SelectedIndexChanged;
                cmbCarType.BringToFront();
                cmbCarType.Visible = true;
                // The read-only car type label is emptied and hidden, and the editable combo is
                // shown in its place.
                lblCarTypeInfo.Text = "";
                lblCarTypeInfo.Visible = false;

                // amountReceivable is the full order amount and amountReceiveble is the amount to
                // collect; the two names differ by one letter. The abatement label shows full
                // minus to-collect: 20.00 and 15.00 give 5.00. SureOpen later reads these three
                // label texts back as the amounts it reports.
                StaticHelper.m_CurOutPart.m_FullMoney = overTimeCharge.amountReceivable;
                lblOrderMoneyInfo.Text = overTimeCharge.amountReceivable.ToString("0.00");
                lblReceivableMoneyInfo.Tag = overTimeCharge.amountReceiveble;
                lblReceivableMoneyInfo.Text = overTimeCharge.amountReceiveble.ToString("0.00");
                lblAbatementMoneyInfo.Text = (StaticHelper.m_CurOutPart.m_FullMoney - overTimeCharge.amountReceiveble).ToString("0.00");
                StaticHelper.m_CurOutPart.m_HaveFees = overTimeCharge.haveFees;

                // The converted in and out times are stored on the record, and the stop-time label
                // is computed from them by TimeStr.
                StaticHelper.m_CurOutPart.m_InTime = StaticHelper.JavaToCSharpTime(overTimeCharge.recordinTime);
                StaticHelper.m_CurOutPart.m_OutTime = StaticHelper.JavaToCSharpTime(overTimeCharge.recordoutTime);
                lblStopTimeInfo.Text = StaticHelper.TimeStr(StaticHelper.m_CurOutPart.m_InTime, StaticHelper.m_CurOutPart.m_OutTime);

                // lastTime is kept unconverted and is sent back as lastCheckinTime when the exit
                // is confirmed.
                StaticHelper.m_CurOutPart.m_LastTime = overTimeCharge.lastTime;

                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_ID = overTimeCharge.carTypeId;
                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_Name = overTimeCharge.carTypeName;
                // isMatching set to true routes SureOpen to the checkout-confirmation branch, and
                // makes CannelOpenOutPart send a checkout cancel.
                StaticHelper.m_CurOutPart.isMatching = true;

                // The discount flag decides whether the discount group is visible and usable.
                // cbSail_CheckedChanged is then called with null arguments in both branches, so
                // the dependent controls follow the new state.
                if (overTimeCharge.discount)
                {
                    gbSail.Visible = true;
                    cbSail.Enabled = true;
                    cbSail_CheckedChanged(null, null);
                }
                else
                {
                    gbSail.Visible = false;
                    cbSail.Enabled = false;
                    cbSail_CheckedChanged(null, null);
                }

                // The car type combo is enabled only when isReplacement is 0; for any other value
                // its enabled state is left as it was.
                if (overTimeCharge.isReplacement == 0)
                {
                    cmbCarType.Enabled = true;
                }

                // The free button is enabled only when isFree is 0.
                if (overTimeCharge.isFree == 0)
                {
                    btnFree.Enabled = true;
                }
                else
                {
                    btnFree.Enabled = false;
                }
                // photoPath is split only when it contains a comma. The first part becomes the
                // entry picture and the second the exit picture, and empty parts are skipped.
                // "a.jpg,b.jpg" sets both, while ",b.jpg" sets only the exit picture. A path
                // without a comma leaves both pictures as they were.
                if (!"".Equals(overTimeCharge.photoPath) && overTimeCharge.photoPath.IndexOf(',') != -1)
                {
                    string[] photoStr = overTimeCharge.photoPath.Split(',');
                    if (photoStr.Length >= 2)
                    {
                        if (!"".Equals(photoStr[0]))
                        {
                            StaticHelper.m_CurOutPart.m_InPic = photoStr[0];
                        }
                        if (!"".Equals(photoStr[1]))
                        {
                            StaticHelper.m_CurOutPart.m_OutPic = photoStr[1];
                        }
                    }
                    else
                    {
                        if (!"".Equals(overTimeCharge.photoPath))
                        {
                            StaticHelper.m_CurOutPart.m_OutPic = overTimeCharge.photoPath;
                        }
                    }
                }
                // Refreshes the image control to show the exit pictures set above.
                ucInOutImage.TheView_Out();

                // Both buttons are enabled last, so they open up only when every step above has
                // completed without an exception.
                btnSure.Enabled = true;
                btnChannel.Enabled = true;
            }
            catch (Exception ex)
            {
                // On failure the note is logged locally and uploaded. The buttons keep whatever
                // state they had before this call.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 通道显示
        /// </summary>
        /// <param name="obj"></param>
        public void ReportImport(object obj)
        {
            // A null argument is ignored. An argument that is neither InPartVO nor OutPartVO adds
            // no row.
            try
            {
                if (obj == null)
                {
                    return;
                }

                // Locking on the list view makes callers that take the same lock insert their rows
                // one at a time.
                lock (lvCarInOutInfo)
                {
                    // The match is on the exact runtime type, so a subclass of InPartVO would not
                    // match. Columns are car number, type name, entry time, an empty exit time,
                    // and the event description or the localized channel-open text when the
                    // description is empty.
                    if (obj.GetType() == typeof(InPartVO))
                    {
                        InPartVO inPart = (InPartVO)obj;
                        ListViewItem lvi = new ListViewItem(new string[] { inPart.m_Car.m_CarNo, inPart.m_Car.m_CarType.m_Name, inPart.m_InTime.ToString("MM-dd HH:mm:ss"), "", "".Equals(inPart.m_EventDesc) ? LangeHelper.GetText("btnChannelOpen") : inPart.m_EventDesc });
                        lvi.Tag = inPart;
                        // The newest row goes on top, and its colour comes from the row count
                        // after insertion.
                        lvCarInOutInfo.Items.Insert(0, lvi);
                        lvi.Selected = true;
                        if (lvCarInOutInfo.Items.Count > 0)
                        {
                            // With 3 rows after the insert the count is odd and the new row gets
                            // rowBackColor2; with 4 rows it gets rowBackColor1. Colours of older
                            // rows are not recomputed, and the row is deselected in both cases.
                            switch (lvCarInOutInfo.Items.Count % 2)
                            {
                                case 0:
                                    lvi.BackColor = StaticHelper.rowBackColor1;
                                    lvi.Selected = false;
                                    break;
                                case 1:
                                    lvi.BackColor = StaticHelper.rowBackColor2;
                                    lvi.Selected = false;
                                    break;
                            }
                        }
                    }
                    // For exits, an entry time of DateTime.MinValue is shown as an empty cell, and
                    // the exit time is always filled in.
                    if (obj.GetType() == typeof(OutPartVO))
                    {
                        OutPartVO outPart = (OutPartVO)obj;
                        ListViewItem lvi = new ListViewItem(new string[] { outPart.m_Car.m_CarNo, "".Equals(outPart.m_Car.m_CarType.m_Name) ? "" : outPart.m_Car.m_CarType.m_Name, outPart.m_InTime.Equals(DateTime.MinValue) ? "" : outPart.m_InTime.ToString("MM-dd HH:mm:ss"), outPart.m_OutTime.ToString("MM-dd HH:mm:ss"), "".Equals(outPart.m_EventDesc) ? LangeHelper.GetText("btnChannelOpen") : outPart.m_EventDesc });
                        lvi.Tag = outPart;
                        lvCarInOutInfo.Items.Insert(0, lvi);
                        lvi.Selected = true;
                        if (lvCarInOutInfo.Items.Count > 0)
                        {
                            switch (lvCarInOutInfo.Items.Count % 2)
                            {
                                case 0:
                                    lvi.BackColor = StaticHelper.rowBackColor1;
                                    lvi.Selected = false;
                                    break;
                                case 1:
                                    lvi.BackColor = StaticHelper.rowBackColor2;
                                    lvi.Selected = false;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 开门(确认)
        /// </summary>
        public void btnSure_Click(object sender, System.EventArgs e)
        {
            // The car number on screen is passed in, and SureOpen acts only if it still equals the
            // current exit record's number.
            SureOpen(lblCarNumInfo.Text);
        }
        /// <summary>
        /// 开门(确认)
        /// </summary>
        private void SureOpen(string carNumber)
        {
            try
            {
                // Focus moves away from the input fields, and ConcealException is called before
                // validation; it pairs with the ShowException calls in VerifyMessage.
                lblCarNum.Focus();
                StaticHelper.ConcealException(this);

                if (StaticHelper.m_CurOutPart == null)
                {
                    return;
                }
                // If the current exit record has been replaced since the panel was filled, the
                // numbers differ and nothing is sent.
                if (!carNumber.Equals(StaticHelper.m_CurOutPart.m_Car.m_CarNo))
                {
                    return;
                }
                // A failed validation returns before any control is disabled, so the operator can
                // correct the fields and try again.
                if (!VerifyMessage())
                {
                    return;
                }

                // The action controls are disabled before sending so a second click cannot send
                // twice. Within this file, only MonthPartOutCarMessage and PeplaceOutPart enable
                // buttons again.
                cmbAbatementType.Enabled = false;
                btnSure.Enabled = false;
                btnFree.Enabled = false;
                btnChannel.Enabled = false;
                cmbCarType.Enabled = false;
                cmbSeller.Enabled = false;
                txtFreeCode.Enabled = false;
                // A matched exit, one filled by MonthPartOutCarMessage, is confirmed as a normal
                // checkout.
                if (StaticHelper.m_CurOutPart.isMatching)
                {
                    NoteOperation.WriteNote("操作", "临时车确认放行", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                    AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "临时车确认放行:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                    // Channel and device IP come from the current record's out device. The three
                    // amounts are parsed back from the label texts, so the confirmation carries
                    // exactly the figures the operator saw.
                    CarOutPartSureInfoJSon sureOutPartInfo = new CarOutPartSureInfoJSon();
                    sureOutPartInfo.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                    sureOutPartInfo.carNumber = lblCarNumInfo.Text.Trim();
                    sureOutPartInfo.carTypeId = StaticHelper.m_CurOutPart.m_Car.m_CarType.m_ID;
                    sureOutPartInfo.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;
                    sureOutPartInfo.checkinTime = StaticHelper.CSharpToJavaTime(StaticHelper.m_CurOutPart.m_InTime);
                    sureOutPartInfo.checkoutTime = StaticHelper.CSharpToJavaTime(StaticHelper.m_CurOutPart.m_OutTime);
                    sureOutPartInfo.lastCheckinTime = StaticHelper.m_CurOutPart.m_LastTime;
                    sureOutPartInfo.receivableAmount = Convert.ToDouble(lblOrderMoneyInfo.Text.Trim());
                    sureOutPartInfo.discountAmount = Convert.ToDouble(lblAbatementMoneyInfo.Text.Trim());
                    sureOutPartInfo.receiveAmount = Convert.ToDouble(lblReceivableMoneyInfo.Text.Trim());
                    sureOutPartInfo.haveFees = StaticHelper.m_CurOutPart.m_HaveFees;
                    sureOutPartInfo.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                    // With no abatement type selected, no discount and no ticket record are sent.
                    // Otherwise the ticket record is built from the Tags of cmbSeller and
                    // cmbAbatementType, which must hold DiscountInfoJSon and DiscountMessageJSon;
                    // a Tag of another type or a null Tag throws into the catch block.
                    if (cmbAbatementType.SelectedIndex == -1)
                    {
                        sureOutPartInfo.isDiscount = false;
                        sureOutPartInfo.ticketRecord = null;
                    }
                    else
                    {
                        sureOutPartInfo.isDiscount = true;
                        sureOutPartInfo.ticketRecord = new TicketRecordJSon();
                        sureOutPartInfo.ticketRecord.shopId = ((DiscountInfoJSon)cmbSeller.Tag).shopId;
                        sureOutPartInfo.ticketRecord.ticketNumber = txtFreeCode.Text.Trim();
                        sureOutPartInfo.ticketRecord.discountStrategyId = ((DiscountMessageJSon)cmbAbatementType.Tag).discountId;
                    }
                    // With m_PringReceipts set, a receipt is built from the same label amounts and
                    // record times and printed before the checkout is sent.
                    if (StaticHelper.m_Watchhouse.m_PringReceipts)
                    {
                        NoteOperation.WriteNote("操作", "打印小票", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                        ParkNoteVO parkNote = new ParkNoteVO();
                        parkNote.m_Car = new CarVO();
                        parkNote.m_Car.m_CarNo = lblCarNumInfo.Text.Trim();
                        parkNote.m_InTime = StaticHelper.m_CurOutPart.m_InTime;
                        parkNote.m_OutTime = StaticHelper.m_CurOutPart.m_OutTime;
                        parkNote.m_FullMoney = Convert.ToDouble(lblOrderMoneyInfo.Text.Trim());
                        parkNote.m_DiscountsMoney = Convert.ToDouble(lblAbatementMoneyInfo.Text.Trim());
                        parkNote.m_Manager.m_Name = StaticHelper.m_Manager.m_Name;
                        parkNote.m_WatchhouseName = StaticHelper.m_Watchhouse.m_Name;
                        DeviceOperation.PrintBill(parkNote);
                        AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "打印小票:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                    }
                    // After the confirmation is sent, the shift totals grow by the reported
                    // amounts. With receivable 20, discount 5 and collected 15, m_AllMoney gains
                    // 20, m_SaleMoney gains 5 and m_VirtualAllMoney gains 15.
                    AllWebSocketFunctions.checkoutOk_JSon(sureOutPartInfo, MethodBase.GetCurrentMethod().DeclaringType.Name);
                    StaticHelper.m_Manager.m_WorkMessage.m_FeeChargingManager.m_AllMoney += sureOutPartInfo.receivableAmount;
                    StaticHelper.m_Manager.m_WorkMessage.m_FeeChargingManager.m_SaleMoney += sureOutPartInfo.discountAmount;
                    StaticHelper.m_Manager.m_WorkMessage.m_FeeChargingManager.m_VirtualAllMoney += sureOutPartInfo.receiveAmount;
                }
                else
                {
                    //远程开闸转免费
                    if (Convert.ToDouble(lblReceivableMoneyInfo.Text.Trim()) == 0)
                    {
                        // An unmatched exit with nothing to collect is sent as a manual free
                        // correction, carrying the manual flag, manual id and exit picture of the
                        // current record.
                        ManualCorrectFreeJSon manualCorrectFree = new ManualCorrectFreeJSon();
                        manualCorrectFree.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                        manualCorrectFree.carNumber = lblCarNumInfo.Text;
                        manualCorrectFree.isManual = StaticHelper.m_CurOutPart.isHand;
                        manualCorrectFree.manualId = StaticHelper.m_CurOutPart.handMessage;
                        manualCorrectFree.photoPath = StaticHelper.m_CurOutPart.m_OutPic;
                        manualCorrectFree.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                        AllWebSocketFunctions.ManualCorrectFree_JSon(manualCorrectFree, MethodBase.GetCurrentMethod().DeclaringType.Name);
                    }
                    else
                    {
                        // An unmatched exit with a non-zero amount to collect is sent as a manual
                        // charge correction with the same fields.
                        ManualCorrectChargeJSon manualCorrectCharge = new ManualCorrectChargeJSon();
                        manualCorrectCharge.carNumber = lblCarNumInfo.Text;
                        manualCorrectCharge.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                        manualCorrectCharge.isManual = StaticHelper.m_CurOutPart.isHand;
                        manualCorrectCharge.manualId = StaticHelper.m_CurOutPart.handMessage;
                        manualCorrectCharge.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                        manualCorrectCharge.photoPath = StaticHelper.m_CurOutPart.m_OutPic;
                        AllWebSocketFunctions.ManualCorrectCharge_JSon(manualCorrectCharge, MethodBase.GetCurrentMethod().DeclaringType.Name);
                    }
                }
                // Only the waiting counts are refreshed here; m_CurOutPart is not cleared by this
                // method.
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "开闸确认：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("开闸确认:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // The counts are also refreshed after a failure, so the header labels stay current
                // even when nothing was sent.
                SetInOutCarPart();
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private bool VerifyMessage()
        {
            // isV stays true until the first failed check. This means focus goes only to the first
            // invalid field, while every invalid field still gets its own error hint.
            bool isV = true;
            try
            {
                // Discount fields are checked only when the discount group is visible and its
                // checkbox is both enabled and checked; in every other case validation passes.
                // Example: seller chosen, no abatement type and an empty code give hints on both,
                // focus on the abatement combo, and false.
                if (gbSail.Visible)
                {
                    if (cbSail.Enabled && cbSail.Checked)
                    {
                        if (cmbSeller.SelectedIndex == -1)
                        {
                            StaticHelper.ShowException(this, cmbSeller, LangeHelper.GetText("inportSelect"));
                            if (isV)
                            {
                                cmbSeller.Focus();
                            }
                            isV = false;
                        }

                        if (cmbAbatementType.SelectedIndex == -1)
                        {
                            StaticHelper.ShowException(this, cmbAbatementType, LangeHelper.GetText("inportSelect"));
                            if (isV)
                            {
                                cmbAbatementType.Focus();
                            }
                            isV = false;
                        }
                        if ("".Equals(txtFreeCode.Text.Trim()))
                        {
                            StaticHelper.ShowException(this, txtFreeCode, LangeHelper.GetText("inportNotNull"));
                            if (isV)
                            {
                                txtFreeCode.Focus();
                            }
                            isV = false;
                        }
                    }
                }
                // An operation note is written and uploaded on every completed validation, whether
                // it passed or failed.
                NoteOperation.WriteNote("操作", "验证", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "验证:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                return isV;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "验证:" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("验证:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Any exception during validation counts as a failure, so SureOpen sends nothing.
                return false;
            }
        }
        /// <summary>
        /// 通道常开
        /// </summary>
        public void btnChannel_Click(object sender, EventArgs e)
        {
            // The channel button runs the same cancel path as CannelOpenOutPart, after moving
            // focus and calling ConcealException.
            ChannelOpen();
        }

        private void ChannelOpen()
        {
            try
            {
                lblCarNum.Focus();
                StaticHelper.ConcealException(this);
                CannelOpenOutPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 取消放行
        /// </summary>
        public void CannelOpenOutPart()
        {
            try
            {
                // With no current exit record there is nothing to cancel and nothing is logged.
                if (StaticHelper.m_CurOutPart == null)
                {
                    return;
                }
                NoteOperation.WriteNote("操作", "取消出场放行", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "取消出场放行:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // The action controls are disabled before the cancel is sent, so the cancelled
                // record cannot be confirmed afterwards.
                cmbAbatementType.Enabled = false;
                btnSure.Enabled = false;
                btnFree.Enabled = false;
                btnChannel.Enabled = false;
                cmbCarType.Enabled = false;
                cmbSeller.Enabled = false;
                txtFreeCode.Enabled = false;

                // Only a matched exit has a parking meter id from the charge message, so only then
                // is a checkout cancel sent for that id.
                if (StaticHelper.m_CurOutPart.isMatching)
                {
                    PartOutCannelJSon partOutCannel = new PartOutCannelJSon();
                    partOutCannel.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;
                    AllWebSocketFunctions.checkoutCancel_JSon(partOutCannel, MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                // When car types are configured, the record's type is set to a Clone of the first
                // entry in m_CarTypes.
                if (StaticHelper.m_CarTypes != null && StaticHelper.m_CarTypes.Count > 0)
                {
                    StaticHelper.m_CurOutPart.m_Car.m_CarType = StaticHelper.m_CarTypes[0].Clone();
                }

                // The buttons are disabled again right before PeplaceOutPart, which enables the
                // channel button only if another exit record is waiting.
                btnFree.Enabled = false;
                btnSure.Enabled = false;
                btnChannel.Enabled = false;
                PeplaceOutPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "取消出场放行：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("取消出场放行:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 取消入场放行
        /// </summary>
        public void CannelOpenInPart()
        {
            // Blocks the calling thread for 500 ms before the cancel; on the UI thread this
            // freezes the view for that time.
            Thread.Sleep(500);
            try
            {
                // With no current entry record, nothing is logged and the queue is not advanced.
                if (StaticHelper.m_CurInPart == null)
                {
                    return;
                }

                NoteOperation.WriteNote("操作", "取消入场放行", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "取消入场放行:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                PeplaceInPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "取消入场放行：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("取消入场放行:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 提示消息
        /// </summary>
        public void SetInOutCarPart()
        {
            try
            {
                // Each count includes the current record: 2 waiting plus a current record shows 3,
                // and an empty queue with no current record shows 0.
                int inI = StaticHelper.m_WaitInParts.Count + (StaticHelper.m_CurInPart == null ? 0 : 1);
                int outI = StaticHelper.m_WaitOutParts.Count + (StaticHelper.m_CurOutPart == null ? 0 : 1);
                // The counts are written into localized format templates on the main form.
                StaticHelper.m_FrmMain.lblInOutCarPartMessageIn.Text = string.Format(LangeHelper.GetText("lblInOutCarPartMessageIn"), inI);
                StaticHelper.m_FrmMain.lblInOutCarPartMessageOut.Text = string.Format(LangeHelper.GetText("lblInOutCarPartMessageOut"), outI);
                PriorityInPartData();
                PriorityOutPartData();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 写字符
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isIn"></param>
        public void PrintMessage(string message, bool isIn)
        {
            try
            {
                // The record on the chosen side is dropped and the next queued one is loaded
                // before the message is shown on the main form.
                if (isIn)
                {
                    PeplaceInPart();
                }
                else
                {
                    PeplaceOutPart();
                }
                StaticHelper.m_FrmMain.OpenMessageInfo(message,false);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 车牌显示信息(入场)
        /// </summary>
        public void ViewMessage_In(InPartVO inPart)
        {
            try
            {
                // The entry is first added as a row to the in/out list on the main form's view,
                // and then the entry side moves to the next queued record.
                StaticHelper.m_FrmMain.ucMainView.ReportImport(inPart);
                PeplaceInPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 车牌显示信息(出场)
        /// </summary>
        public void ViewMessage_Out(OutPartVO outPart)
        {
            try
            {
                // The exit is first added as a row to the list, and then the exit side moves to
                // the next queued record.
                StaticHelper.m_FrmMain.ucMainView.ReportImport(outPart);
                PeplaceOutPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 更换入场界面信息
        /// </summary>
        public void PeplaceInPart()
        {
            try
            {
                // The current entry is dropped and the entry confirmation control is cleared even
                // when the queue is empty; in that case m_CurInPart stays null.
                StaticHelper.m_CurInPart = null;
                StaticHelper.m_FrmMain.ucMainView.ucInSure.ClearData();

                // The queue is handled first in, first out. With [A, B] waiting, A becomes
                // current, B stays queued, and the entry count shows 2.
                if (StaticHelper.m_WaitInParts.Count > 0)
                {
                    StaticHelper.m_CurInPart = StaticHelper.m_WaitInParts[0];
                    StaticHelper.m_WaitInParts.RemoveAt(0);

                    CarInOutPartInfoJSon carOutPartInfo = new CarInOutPartInfoJSon();

                    // The announcement carries channel, device and car data from the newly current
                    // record.
                    carOutPartInfo.channelId = StaticHelper.m_CurInPart.m_InDevice.m_Cannel.m_ChannelID.ToString();
                    carOutPartInfo.channelStatus = StaticHelper.m_CurInPart.m_InDevice.m_Cannel.m_ChannelStatus;
                    carOutPartInfo.deviceIp = StaticHelper.m_CurInPart.m_InDevice.m_Device.szIP;
                    carOutPartInfo.handle = StaticHelper.m_CurInPart.m_InDevice.m_nPlayHandle;
                    carOutPartInfo.carNumber = StaticHelper.m_CurInPart.m_Car.m_CarNo;
                    carOutPartInfo.picBase64 = StaticHelper.m_CurInPart.m_InImgBase64;
                    // With no captured image, the built-in default car picture is encoded and sent
                    // instead.
                    if (carOutPartInfo.picBase64 == null)
                    {
                        carOutPartInfo.picBase64 = ImageMutualBase64.ImgToBase64String(Properties.Resources.DefaultCar);
                    }
                    carOutPartInfo.isManual = StaticHelper.m_CurInPart.isHand;
                    carOutPartInfo.manualId = StaticHelper.m_CurInPart.handMessage;
                    // The id returned by the send is stored on the record as msgId.
                    StaticHelper.m_CurInPart.msgId = AllWebSocketFunctions.checkinOut_JSon(carOutPartInfo, MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 更换出场界面信息
        /// </summary>
        public void PeplaceOutPart()
        {
            try
            {
                // The current exit is dropped, the exit panel data is reset and the exit images
                // are cleared before the next record is taken. With an empty queue, m_CurOutPart
                // stays null, so SureOpen and CannelOpenOutPart return early until a new record
                // arrives.
                StaticHelper.m_CurOutPart = null;
                ReplacementData();
                ucInOutImage.ClearData();

                if (StaticHelper.m_WaitOutParts.Count > 0)
                {
                    // The next waiting exit becomes current, and its car number goes to the label
                    // that SureOpen compares against.
                    StaticHelper.m_CurOutPart = StaticHelper.m_WaitOutParts[0];
                    StaticHelper.m_WaitOutParts.RemoveAt(0);
                    lblCarNumInfo.Text = StaticHelper.m_CurOutPart.m_Car.m_CarNo;

                    CarInOutPartInfoJSon carOutPartInfo = new CarInOutPartInfoJSon();
                    carOutPartInfo.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID.ToString();
                    carOutPartInfo.channelStatus = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelStatus;
                    carOutPartInfo.deviceIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                    carOutPartInfo.handle = StaticHelper.m_CurOutPart.m_OutDevice.m_nPlayHandle;
                    carOutPartInfo.carNumber = StaticHelper.m_CurOutPart.m_Car.m_CarNo;
                    carOutPartInfo.picBase64 = StaticHelper.m_CurOutPart.m_OutImgBase64;
                    // As on the entry side, a missing exit image is replaced by the encoded
                    // default car picture.
                    if (carOutPartInfo.picBase64 == null)
                    {
                        carOutPartInfo.picBase64 = ImageMutualBase64.ImgToBase64String(Properties.Resources.DefaultCar);
                    }
                    carOutPartInfo.isManual = StaticHelper.m_CurOutPart.isHand;
                    carOutPartInfo.manualId = StaticHelper.m_CurOutPart.handMessage;
                    StaticHelper.m_CurOutPart.msgId = AllWebSocketFunctions.checkinOut_JSon(carOutPartInfo, MethodBase.GetCurrentMethod().DeclaringType.Name);
                    // The channel button is enabled only when a record was actually loaded. The
                    // sure button stays disabled until MonthPartOutCarMessage fills the charge
                    // data.
                    btnChannel.Enabled = true;
                }
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
