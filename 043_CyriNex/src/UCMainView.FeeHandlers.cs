using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Model;
using System.Drawing.Imaging;
using CyriNex.Properties;
using FilesHelper;
using DeviceSDK;

using System.Web;
using System.Net.Sockets;
namespace CyriNex
{
    public partial class UCMainView
    {
        public System.Windows.Forms.Label lblInTimeInfo;
        public System.Windows.Forms.Label lblStopTimeInfo;
        public System.Windows.Forms.Label lblOutTimeInfo;
        public System.Windows.Forms.Label lblReceivableMoneyInfo;
        public System.Windows.Forms.Label lblAbatementMoneyInfo;
        public System.Windows.Forms.Label lblOrderMoneyInfo;
        public System.Windows.Forms.ComboBox cmbAbatementType;
        public System.Windows.Forms.ComboBox cmbCarType;
        public System.Windows.Forms.ComboBox cmbSeller;
        private System.Windows.Forms.TextBox txtFreeCode;
        private System.Windows.Forms.Label lblCarTypeInfo;
        public Controls_ZHW.CustomeButton btnSure;
        public Controls_ZHW.CustomeButton btnFree;
        public Controls_ZHW.CustomeButton btnChannel;
        public System.Windows.Forms.Label lblCarNum;
        public System.Windows.Forms.Label lblCarNumInfo;
        private System.Windows.Forms.Label lblMoneyState;
        private ComboBox cmbPriorityOutPart;
        private ComboBox cmbPriorityInPart;
        private System.Windows.Forms.CheckBox cbSail;
        /// <summary>
        /// 视频集合
        /// </summary>
        public void EditDevice(string id, string ip, string deviceName, string userName, string passWord, string displayType, UInt16 port,
             UInt16 lprDeviceType, string DevUd, UInt16 UseP2PConn)
        {
            try
            {
                if (StaticHelper.m_Devices != null)
                {
                    for (int i = 0; i < StaticHelper.m_Devices.Count; i++)
                    {
                        // lstMonitorView is indexed with the same i as m_Devices, so the two lists
                        // must stay in the same order.
                        if (StaticHelper.m_Devices[i].m_DwId == id)
                        {
                            lstMonitorView[i].BackgroundImage = Resources.Loading;
                            LoginDeviceVO loginDeviceVO = StaticHelper.m_Devices[i];
                            // The device is logged out while it still holds the old DEVINFO. The
                            // new info is set afterwards and the device logs in again on the same
                            // object.
                            DeviceOperation.LogoutDevice(StaticHelper.m_Devices[i]);
                            DEVINFO tempDevinfo = new DEVINFO();
                            tempDevinfo.Init(deviceName, ip, port, userName, passWord,lprDeviceType, DevUd, UseP2PConn);
                            loginDeviceVO.m_Device = tempDevinfo;
                            lstMonitorView[i].BackgroundImage = Resources.Loading;
                            // The login renders into this monitor's window handle. On failure the
                            // Loading image is replaced by LinkError.
                            loginDeviceVO.m_LineState = DeviceOperation.LoginDevice(loginDeviceVO, lstMonitorView[i].Handle);
                            if (loginDeviceVO.m_LineState==false)
                            {
                                lstMonitorView[i].BackgroundImage = Resources.LinkError;
                            }
                            // Only the first device with the id is handled. An unknown id changes
                            // nothing.
                            return;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every handler in this file logs locally and uploads the exception but never
                // rethrows, so a failure can leave the labels partly updated.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }
        public void SetCarType()
        {
            try
            {
                // Items are rebuilt in m_CarTypes order, and cmbCarType_SelectedIndexChanged
                // relies on that order to map an index to m_ID. The text is saved and restored so
                // the current choice survives the reload.
                string _CarTypeSelectText = cmbCarType.Text;
                cmbCarType.Items.Clear();
                if (StaticHelper.m_CarTypes != null)
                {
                    foreach (CarTypeVO item in StaticHelper.m_CarTypes)
                    {
                        cmbCarType.Items.Add(item.m_Name.Clone().ToString());
                    }
                    cmbCarType.Text = _CarTypeSelectText;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }


        public void btnFree_Click(object sender, EventArgs e)
        {
            FreeOpen();
        }
            #region
            private void FreeOpen()
        {
            try
            {
                lblCarNum.Focus();
                StaticHelper.ConcealException(this);

                // A matched record is released by its parking record id. An unmatched one sends
                // the manual flags and photo instead. Requires m_CurOutPart.
                if (StaticHelper.m_CurOutPart.isMatching == true)
                {
                    CheckouFreeJSon tempCheckouFreeJSon = new CheckouFreeJSon();
                    tempCheckouFreeJSon.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;//auto-generated id of current parking record (PARKING.ID in database).
                    tempCheckouFreeJSon.carNumber = lblCarNumInfo.Text;
                    // With no car type chosen, nothing is sent and the buttons stay enabled.
                    if (cmbCarType.Tag == null)
                        return;
                    tempCheckouFreeJSon.carTypeId = cmbCarType.Tag.ToString();
                    tempCheckouFreeJSon.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                    tempCheckouFreeJSon.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                    AllWebSocketFunctions.CheckouFree_JSon(tempCheckouFreeJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                else
                {
                    ManualCorrectFreeJSon ManualCorrectFree = new ManualCorrectFreeJSon();
                    ManualCorrectFree.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                    ManualCorrectFree.carNumber = lblCarNumInfo.Text;
                    ManualCorrectFree.isManual = StaticHelper.m_CurOutPart.isHand;
                    ManualCorrectFree.manualId = StaticHelper.m_CurOutPart.handMessage;
                    ManualCorrectFree.photoPath = StaticHelper.m_CurOutPart.m_OutPic;
                    ManualCorrectFree.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                    AllWebSocketFunctions.ManualCorrectFree_JSon(ManualCorrectFree, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                //连续放行控制，无需五秒开关控制
                 btnFree.Enabled = false;
                 // The buttons are disabled as soon as the request is sent, not when the reply
                 // arrives. Nothing here enables them again.
                 btnSure.Enabled = false;
                 btnChannel.Enabled = false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }
        #endregion
        private void cmbSeller_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cmbAbatementType.Items.Clear();
                cmbAbatementType.Text = "";
                cmbAbatementType.Tag = null;
                cmbAbatementType.SelectedIndex = -1;
                if (cmbSeller.SelectedIndex >= 0)
                {
                    // cmbSeller items must be in m_LstDiscount order, because the selected index
                    // is used directly.
                    DiscountInfoJSon discountInfoJSon = StaticHelper.m_LstDiscount[cmbSeller.SelectedIndex];

                    // The seller's discount info is kept in Tag so the abatement handler can index
                    // its discount list.
                    cmbSeller.Tag = discountInfoJSon;
                    foreach (DiscountMessageJSon item in discountInfoJSon.discount)
                    {
                        cmbAbatementType.Items.Add(item.discountName);
                    }

                }
                else
                {
                    cmbAbatementType.Text = "";
                    cmbSeller.Tag = null;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }


        }
        private void cmbAbatementType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every discount is computed from lblReceivableMoneyInfo.Tag, the base receivable,
                // and never from the displayed text, so switching discounts does not compound. A
                // null Tag converts to 0.
                double tempFullMoney = StaticHelper.m_CurOutPart.m_FullMoney;
                DiscountInfoJSon discountInfoJSon = (DiscountInfoJSon)cmbSeller.Tag;
                if (cmbAbatementType.SelectedIndex >= 0)
                {

                    DiscountMessageJSon item = discountInfoJSon.discount[cmbAbatementType.SelectedIndex];
                    cmbAbatementType.Tag = item;

                    lblOrderMoneyInfo.Text = tempFullMoney.ToString("0.00");
                    double tempReceiveMoney = 0d;
                    switch (item.discountType)
                    {
                        case E_DiscountType.E_AllFree:

                            // A full waiver: receivable 0, and the abatement equals the whole
                            // order amount.
                            lblAbatementMoneyInfo.Text = (tempFullMoney).ToString("0.00");
                            lblReceivableMoneyInfo.Text = tempReceiveMoney.ToString("0.00");
                            break;

                        case E_DiscountType.E_FreeMoney:
                            double tempMoney = Convert.ToDouble(item.content);
                            // Example: base 20 and discount 5 gives 15. A discount of 30 clamps to
                            // 0. The abatement is the order amount minus the receivable.
                            tempReceiveMoney = Convert.ToDouble(lblReceivableMoneyInfo.Tag) - tempMoney < 0 ? 0 : Convert.ToDouble(lblReceivableMoneyInfo.Tag) - tempMoney;
                            lblReceivableMoneyInfo.Text = tempReceiveMoney.ToString("0.00");
                            lblAbatementMoneyInfo.Text = (tempFullMoney - tempReceiveMoney).ToString("0.00");
                            break;

                        case E_DiscountType.E_FreeTime:
                            int tempTime = Convert.ToInt32(item.content);
                            // A time discount is not computed locally. The request goes to the
                            // server, and the reply is applied in TimeFreeMoneyReturm.
                            TimeFreeMoney(tempTime);

                            break;

                        case E_DiscountType.E_FreeStill:
                            // content is a percentage. Example: 20 on a base of 50 gives 10 off,
                            // so 40 is due. Clamping covers percentages over 100.
                            double tempPercent = Convert.ToDouble(item.content) / 100.0;
                            //应收费用

                            double tempVal = (tempPercent) * Convert.ToDouble(lblReceivableMoneyInfo.Tag);
                            tempReceiveMoney = Convert.ToDouble(lblReceivableMoneyInfo.Tag) - tempVal < 0 ? 0 : Convert.ToDouble(lblReceivableMoneyInfo.Tag) - tempVal;
                            lblReceivableMoneyInfo.Text = tempReceiveMoney.ToString("0.00");
                            lblAbatementMoneyInfo.Text = (tempFullMoney - tempReceiveMoney).ToString("0.00");
                            break;

                        // The receivable is the base. The abatement is the order amount minus the
                        // base, floored at 0, so 30 and 25 give 5.
                        case E_DiscountType.E_Defualt:
                            tempReceiveMoney = Convert.ToDouble(lblReceivableMoneyInfo.Tag);
                            lblReceivableMoneyInfo.Text = tempReceiveMoney.ToString("0.00");
                            lblAbatementMoneyInfo.Text = (tempFullMoney - Convert.ToDouble(lblReceivableMoneyInfo.Tag) < 0 ? 0 : tempFullMoney - Convert.ToDouble(lblReceivableMoneyInfo.Tag)).ToString("0.00");
                            break;
                    }

                    //计算应收是为了上实时屏幕数
                    GetViewInfoJSon mm = new GetViewInfoJSon();
                    // The receivable is sent with the plate and the exit device IP for the live
                    // display.
                    mm.license = StaticHelper.m_CurOutPart.m_Car.m_CarNo;
                    mm.ipAddress = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                    mm.amountReceiveble = tempReceiveMoney;
                    AllWebSocketFunctions.GetViewInfo_JSon(mm, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                }
                else
                {
                    // Clearing the discount restores the undiscounted figures from the same Tag.
                    cmbAbatementType.Text = "";
                    cmbAbatementType.Tag = null;

                    lblOrderMoneyInfo.Text = tempFullMoney.ToString("0.00");
                    lblReceivableMoneyInfo.Text = Convert.ToDouble(lblReceivableMoneyInfo.Tag).ToString("0.00");
                    lblAbatementMoneyInfo.Text = (tempFullMoney - Convert.ToDouble(lblReceivableMoneyInfo.Tag) < 0 ? 0 : tempFullMoney - Convert.ToDouble(lblReceivableMoneyInfo.Tag)).ToString("0.00");

                }

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }


        private void cmbCarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int tempIndex = cmbCarType.SelectedIndex;
                // SelectedIndex is -1 for typed text or after ReplacementData, so no change
                // request is sent on reset.
                if (tempIndex == -1)
                {
                    //没有在集合里选择值
                    return;
                }
                // The index maps into m_CarTypes in the order SetCarType built the items. Tag
                // holds the type id that FreeOpen and ChangeCarType send. Choosing a type sends
                // the change request at once.
                cmbCarType.Tag = StaticHelper.m_CarTypes[tempIndex].m_ID;
                ChangeCarType();

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }

        }
        /// <summary>
        /// 车辆类型手动换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeCarType_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeCarType();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }
        /// <summary>
        /// 换车型
        /// </summary>
        private void ChangeCarType()
        {
            try
            {
                ChangeCarTypeJSon tempChangeCarTypeJSon = new ChangeCarTypeJSon();
                tempChangeCarTypeJSon.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                tempChangeCarTypeJSon.carNumber = lblCarNumInfo.Text;
                tempChangeCarTypeJSon.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                tempChangeCarTypeJSon.photoPath = StaticHelper.m_CurOutPart.m_OutPic;
                tempChangeCarTypeJSon.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;
                tempChangeCarTypeJSon.manualId = StaticHelper.m_CurOutPart.handMessage;
                tempChangeCarTypeJSon.isManual = StaticHelper.m_CurOutPart.isHand;
                // This sends whatever type id was last stored in cmbCarType.Tag.
                tempChangeCarTypeJSon.carTypeId = cmbCarType.Tag.ToString();
                AllWebSocketFunctions.ChangeCarType_JSon(tempChangeCarTypeJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }
        /// <summary>
        /// 时段优惠
        /// </summary>
        private void TimeFreeMoney(int minu)
        {
            try
            {
                FreeTimeJSon tempTimeFreeMoneyJSon = new FreeTimeJSon();
                tempTimeFreeMoneyJSon.carNumber = lblCarNumInfo.Text;
                tempTimeFreeMoneyJSon.photoPath = StaticHelper.m_CurOutPart.m_OutPic;
                tempTimeFreeMoneyJSon.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                tempTimeFreeMoneyJSon.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;
                tempTimeFreeMoneyJSon.freeTime = minu;
                // The car type id comes from the current record, not from the combo box.
                tempTimeFreeMoneyJSon.carTypeId = StaticHelper.m_CurOutPart.m_Car.m_CarType.m_ID;
                tempTimeFreeMoneyJSon.isManual = StaticHelper.m_CurOutPart.isHand;
                tempTimeFreeMoneyJSon.manualId = StaticHelper.m_CurOutPart.handMessage;
                // Times are sent as milliseconds since the UTC epoch.
                tempTimeFreeMoneyJSon.checkinTime = StaticHelper.CSharpToJavaTime(StaticHelper.m_CurOutPart.m_InTime);
                tempTimeFreeMoneyJSon.checkoutTime = StaticHelper.CSharpToJavaTime(StaticHelper.m_CurOutPart.m_OutTime);
                tempTimeFreeMoneyJSon.channelId= StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                AllWebSocketFunctions.FreeTime_JSon(tempTimeFreeMoneyJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }

        /// <summary>
        /// 时段优惠返回
        /// </summary>
        /// <param name="freeTimeRetrun"></param>
        public void TimeFreeMoneyReturm(FreeTimeReturnJSon freeTimeRetrun)
        {
            try
            {
                // The reply overwrites the current record because later requests read
                // m_CurOutPart. The labels and cmbCarType.Tag are kept equal to it.
                StaticHelper.m_CurOutPart.m_ParkingMeterId = freeTimeRetrun.parkingMeterId;
                StaticHelper.m_CurOutPart.m_Car.m_CarNo = freeTimeRetrun.license;//车牌号码
                lblCarNumInfo.Text = freeTimeRetrun.license;

                // The existing car type object is changed in place rather than replaced.
                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_ID = freeTimeRetrun.carTypeId;//车型Id
                cmbCarType.Tag = freeTimeRetrun.carTypeId;
                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_Name = freeTimeRetrun.carTypeName;//车型名称

                cmbCarType.Text = freeTimeRetrun.carTypeName;
                DateTime tempInTime = StaticHelper.JavaToCSharpTime(freeTimeRetrun.recordinTime);
                DateTime tempOutTime = StaticHelper.JavaToCSharpTime(freeTimeRetrun.recordoutTime);
                StaticHelper.m_CurOutPart.m_InTime = tempInTime;//进场时间
                StaticHelper.m_CurOutPart.m_OutTime = tempOutTime;//出场时间

                lblInTimeInfo.Text = tempInTime.ToString("MM-dd HH:mm");
                // The labels show minutes only, while Tag keeps the full DateTime.
                lblInTimeInfo.Tag = tempInTime;

                lblOutTimeInfo.Text = tempOutTime.ToString("MM-dd HH:mm");
                lblOutTimeInfo.Tag = tempOutTime;

                StaticHelper.m_CurOutPart.m_HaveFees = freeTimeRetrun.haveFees;//已缴费用        
                StaticHelper.m_CurOutPart.m_LastTime = freeTimeRetrun.lastTime;//" label= "确认返回的时间" type="int" description="滞留时间" required，秒


                lblOrderMoneyInfo.Text = StaticHelper.m_CurOutPart.m_FullMoney.ToString("0.00");

                // Only the text is updated. lblReceivableMoneyInfo.Tag keeps the base amount that
                // local discounts use.
                lblReceivableMoneyInfo.Text = freeTimeRetrun.amountReceiveble.ToString("0.00");//应收金额

                // Example: order 30 and receivable 10 show 20 off.
                lblAbatementMoneyInfo.Text = (StaticHelper.m_CurOutPart.m_FullMoney - freeTimeRetrun.amountReceiveble).ToString("0.00");//优惠金额
                
         

                #region 应收费用上屏显示
                //计算应收是为了上实时屏幕数
                GetViewInfoJSon mm = new GetViewInfoJSon();
                mm.license = StaticHelper.m_CurOutPart.m_Car.m_CarNo;
                mm.ipAddress = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                mm.amountReceiveble = freeTimeRetrun.amountReceiveble;
                AllWebSocketFunctions.GetViewInfo_JSon(mm, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                #endregion


            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }

        /// <summary>
        /// 收费按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnFixed_Click(object sender, EventArgs e)
        {
            try
            {
                // The request carries no amount, only the plate, device, channel, photo and manual
                // flags.
                ManualCorrectChargeJSon tempManualCorrectChargeJSon = new ManualCorrectChargeJSon();
                tempManualCorrectChargeJSon.carNumber = lblCarNumInfo.Text;//车牌号码
                tempManualCorrectChargeJSon.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;//Ip
                tempManualCorrectChargeJSon.isManual = StaticHelper.m_CurOutPart.isHand;//是否人工通行
                tempManualCorrectChargeJSon.manualId = StaticHelper.m_CurOutPart.handMessage;
                tempManualCorrectChargeJSon.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID;
                tempManualCorrectChargeJSon.photoPath = StaticHelper.m_CurOutPart.m_OutPic;
                AllWebSocketFunctions.ManualCorrectCharge_JSon(tempManualCorrectChargeJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }

        public void MoneyState(int isPay, string carNumber)
        {
            try
            {
                // Only 1 counts as paid and calls SureOpen with the plate. Any other value shows
                // unpaid and does not open. m_IsWeixin keeps the raw value either way.
                switch (isPay)
                {
                    case 1:
                        {
                            lblMoneyState.Text = LangeHelper.GetText("MoneyState_Yes");
                            lblMoneyState.ForeColor = Color.Green;
                            StaticHelper.m_CurOutPart.m_IsWeixin = isPay;
                            SureOpen(carNumber);
                        }
                        break;
                    default:
                        {
                            lblMoneyState.Text = LangeHelper.GetText("MoneyState_No");
                            lblMoneyState.ForeColor = Color.Red;
                            StaticHelper.m_CurOutPart.m_IsWeixin = isPay;   
                        }
                        break;
                }


            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }
        public void ReplacementData()
        {
            try
            {
                //车牌
                lblCarNumInfo.Tag = null;
                lblCarNumInfo.Text = "--";
                //车型 车型
                cmbCarType.Tag = null;
                cmbCarType.Text = "";
                // Tag is cleared first. SelectedIndex -1 makes cmbCarType_SelectedIndexChanged
                // return early, so the reset sends no change request.
                cmbCarType.SelectedIndex = -1;

                lblInTimeInfo.Text = "--";
                lblInTimeInfo.Tag = null;
                //出场时间
                lblOutTimeInfo.Text = "--";
                lblOutTimeInfo.Tag = null;
                //停放时间
                lblStopTimeInfo.Text = "--";
                lblStopTimeInfo.Tag = null;
                //优惠类型
                cmbAbatementType.SelectedIndex = -1;
                cmbAbatementType.Tag = null;
                //优惠方
                cmbSeller.SelectedIndex = -1;
                cmbSeller.Tag = null;

                //优惠券码
                txtFreeCode.Text = "";
                txtFreeCode.Tag = null;

                //订单金额
                lblOrderMoneyInfo.Text = "--";
                lblOrderMoneyInfo.Tag = null;

                //优惠金额
                lblAbatementMoneyInfo.Text = "--";
                lblAbatementMoneyInfo.Tag = null;

                //应收金额
                lblReceivableMoneyInfo.Text = "--";
                // With Tag null, discount arithmetic reads 0 until a new amount arrives.
                lblReceivableMoneyInfo.Tag = null;

                //按钮状态
                btnFree.Enabled = false;
                btnSure.Enabled = false;
                btnChannel.Enabled = false;

                //收到钱的状态
                lblMoneyState.Text = "";

                cmbCarType.BringToFront();
                lblCarTypeInfo.Text = "";

                cbSail.Enabled = false;

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }


        private void btnExceptionOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OutPartVO tempOutPart = StaticHelper.m_CurOutPart;
                ViewMessage_Out(tempOutPart);
                // The record is shown first, then OpenDoorDevice is called for the exit device. No
                // server request is sent here.
                DeviceOperation.OpenDoorDevice(tempOutPart.m_OutDevice);


            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }




        private void picSong_Click(object sender, EventArgs e)
        {
            try
            {
                lblCarNum.Focus();

                bool issucce = false;
                if (StaticHelper.m_CurOutPart != null)
                {
                    // SoundMessage is called only when there is a current record with m_SongData.
                    if (StaticHelper.m_CurOutPart.m_SongData != null)
                    {
                        issucce = DeviceOperation.SoundMessage(StaticHelper.m_CurOutPart.m_OutDevice, StaticHelper.m_CurOutPart.m_SongData);
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }



        private void txtFreeCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // KeyPress sees only typed keys, so only typed spaces are blocked. Text that is
                // set or pasted is not filtered here.
                if (" ".IndexOf(e.KeyChar) != -1)//屏蔽空格输入
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }


        private void PriorityInPartData()
        {
            // Items follow m_WaitInParts order, and the list is rebuilt after each swap.
            cmbPriorityInPart.Items.Clear();
            if (StaticHelper.m_WaitInParts != null)
            {
                foreach (InPartVO item in StaticHelper.m_WaitInParts)
                {
                    cmbPriorityInPart.Items.Add(item.m_Car.m_CarNo);
                }
            }
        }

        private void cmbPriorityInPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPriorityInPart.SelectedIndex == -1) return;
            if (StaticHelper.m_WaitInParts != null)
            {
                for (int i = 0; i < StaticHelper.m_WaitInParts.Count; i++)
                {
                    InPartVO tempInPart = StaticHelper.m_WaitInParts[i];
                    // Cars are matched by plate text. With duplicate plates, the first waiting car
                    // wins.
                    if (cmbPriorityInPart.Text.Equals(tempInPart.m_Car.m_CarNo) == true)
                    {
                        // This is a swap: the chosen car becomes current, and the previous current
                        // goes to the front of the queue.
                        StaticHelper.m_WaitInParts.Remove(tempInPart);
                        StaticHelper.m_WaitInParts.Insert(0, StaticHelper.m_CurInPart);
                        StaticHelper.m_CurInPart = tempInPart;
                        #region 显示车辆
                        ucInSure.TheView_In();
                        NoteOperation.WriteNote(StaticHelper.m_CurInPart.m_Car.m_CarNo + " : " + StaticHelper.getCurTime().ToString("HH:mm:ss"));
                        #region 发送websocket
                        CarInOutPartInfoJSon checkinOut = new CarInOutPartInfoJSon();
                        checkinOut.channelId = tempInPart.m_InDevice.m_Cannel.m_ChannelID.ToString();
                        checkinOut.channelStatus = tempInPart.m_InDevice.m_Cannel.m_ChannelStatus;
                        checkinOut.deviceIp = tempInPart.m_InDevice.m_Device.szIP;
                        checkinOut.handle = tempInPart.m_InDevice.m_nPlayHandle;
                        checkinOut.carNumber = tempInPart.m_Car.m_CarNo;
                        checkinOut.picBase64 = tempInPart.m_InImgBase64;
                        if (checkinOut.picBase64 == null)
                            checkinOut.picBase64 = ImageMutualBase64.ImgToBase64String(Resources.DefaultCar); ;
                        checkinOut.isManual = tempInPart.isHand;
                        checkinOut.manualId = tempInPart.handMessage;
                        AllWebSocketFunctions.checkinOut_JSon(checkinOut, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                        #endregion
             


                        #endregion
                        break;
                    }
                }
                // The rebuild drops the chosen plate, lists the displaced one, and clears the
                // selection.
                PriorityInPartData();
            }
        }

        private void PriorityOutPartData()
        {
            cmbPriorityOutPart.Items.Clear();
            if (StaticHelper.m_WaitOutParts != null)
            {
                foreach (OutPartVO item in StaticHelper.m_WaitOutParts)
                {
                    cmbPriorityOutPart.Items.Add(item.m_Car.m_CarNo);
                }
            }
        }

        /// <summary>
        /// 优选出口数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPriorityOutPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPriorityOutPart.SelectedIndex == -1) return;
            if (StaticHelper.m_WaitOutParts != null)
            {
                for (int i = 0; i < StaticHelper.m_WaitOutParts.Count; i++)
                {
                    OutPartVO tempOutPart = StaticHelper.m_WaitOutParts[i];
                    if (cmbPriorityOutPart.Text.Equals(tempOutPart.m_Car.m_CarNo) == true)
                    {
                        //取消处理
                        PartOutCannelJSon partOutCannelJSon = new PartOutCannelJSon();
                        // The displaced record is cancelled by its parking id before the swap,
                        // while it is still current.
                        partOutCannelJSon.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;
                        AllWebSocketFunctions.checkoutCancel_JSon(partOutCannelJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);


                        StaticHelper.m_WaitOutParts.Remove(tempOutPart);
                        StaticHelper.m_WaitOutParts.Insert(0, StaticHelper.m_CurOutPart);
                        StaticHelper.m_CurOutPart = tempOutPart;
                        ucInOutImage.TheView_Out();
                        lblCarNumInfo.Text = tempOutPart.m_Car.m_CarNo;
                        #region 发送websocket
                        CarInOutPartInfoJSon checkinOut = new CarInOutPartInfoJSon();
                        checkinOut.channelId = tempOutPart.m_OutDevice.m_Cannel.m_ChannelID.ToString();
                        checkinOut.channelStatus = tempOutPart.m_OutDevice.m_Cannel.m_ChannelStatus;
                        checkinOut.deviceIp = tempOutPart.m_OutDevice.m_Device.szIP;
                        checkinOut.handle = tempOutPart.m_OutDevice.m_nPlayHandle;
                        checkinOut.carNumber = tempOutPart.m_Car.m_CarNo;
                        checkinOut.picBase64 = tempOutPart.m_OutImgBase64;
                        if (checkinOut.picBase64 == null)
                            checkinOut.picBase64 = ImageMutualBase64.ImgToBase64String(Resources.DefaultCar); ;
                        checkinOut.isManual = tempOutPart.isHand;
                        checkinOut.manualId = tempOutPart.handMessage;
                        // The message id returned for this send is kept on the record.
                        tempOutPart.msgId =AllWebSocketFunctions.checkinOut_JSon(checkinOut, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                        #endregion
                        break;
                    }
                }
                PriorityOutPartData();
            }
        }

        private void cmbSeller_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the combo box removes only the tip attached to it.
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                
            }
        }
    }
}
