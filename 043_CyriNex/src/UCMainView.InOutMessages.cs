/*
 * Localizes the main view's labels and fills its vehicle entry and exit panels from recognition
 * events and server charge data. Entry and exit each keep one current record in StaticHelper
 * (m_CurInPart, m_CurOutPart) plus a waiting list. A new record becomes current only when that
 * slot is empty, and only then is it reported over the websocket through checkinOut_JSon;
 * otherwise it is queued. Once the server's charge data for the current exit car arrives, the
 * MonthPartOutCarMessage overloads copy it into m_CurOutPart and the panel and set which buttons
 * are enabled. Every method catches its own exceptions, writes a local note, uploads an exception
 * note and returns normally.
 */
using System;
using System.Windows.Forms;
using Controls_ZHW;
using Model;
using CyriNex.Properties;
using FilesHelper;
using System.Drawing.Imaging;

namespace CyriNex
{
    public partial class UCMainView : UserControl
    {
        #region 多语言设置
        /// <summary>
        /// 多语言设置
        /// </summary>
        public void Globalization()
        {
            // Each text is looked up in LangeHelper by key. An exception here stops the remaining
            // assignments, so controls later in the list keep their previous text.
            try
            {
                ///车辆信息
                this.lblCarNum.Text = LangeHelper.GetText("lblCarNum");
                this.lblCarType.Text = LangeHelper.GetText("lblCarType");
                this.lblInTime.Text = LangeHelper.GetText("lblInTime");
                this.lblOutTime.Text = LangeHelper.GetText("lblOutTime");
                this.lblStopTime.Text = LangeHelper.GetText("lblStopTime");   // 停车时长
                this.lblAbatementType.Text = LangeHelper.GetText("lblAbatementType");   // 减免
                this.lblInSure.Text = LangeHelper.GetText("lblInSure");          // 入场确认
                this.lblOutSure.Text = LangeHelper.GetText("lblOutSure");        // 出场确认
                // This label takes its text from the key "btnInOutNote", not from a key named
                // after the label.
                this.lblInOutNote.Text = LangeHelper.GetText("btnInOutNote");
                this.lblViewLayout.Text = LangeHelper.GetText("lblViewLayout");  // 监控视频布局
                this.lblPriorityInPart.Text =  LangeHelper.GetText("lblPriorityInPart");
                this.lblPriorityOutPart.Text = LangeHelper.GetText("lblPriorityOutPart");
                this.gbSail.Text ="    "+ LangeHelper.GetText("gbSail");
                // The currency unit is wrapped in parentheses only when it is not empty. For
                // example, "USD" becomes "(USD)". An empty unit stays empty, so the money labels
                // never show a bare "()".
                string curUnitString = StaticHelper.m_Watchhouse.m_MoneyUnit;
                if (!"".Equals(curUnitString))
                {
                    curUnitString = "(" + curUnitString + ")";
                }
                // The unit goes into the {0} slot of each localized money template. If a template
                // has no placeholder, string.Format ignores the extra argument and the label shows
                // the template alone.
                this.lblOrderMoney.Text = string.Format(LangeHelper.GetText("lblOrderMoney"), curUnitString);
                this.lblAbatementMoney.Text = string.Format(LangeHelper.GetText("lblAbatementMoney"), curUnitString);
                this.lblReceivableMoney.Text = string.Format(LangeHelper.GetText("lblReceivableMoney"), curUnitString);
                // The function key hints "|F5", "|F6" and "|F7" are fixed suffixes and are not
                // localized, so they look the same in every language.
                this.btnFree.Text = LangeHelper.GetText("btnFree") + "|F5";
                this.btnSure.Text = LangeHelper.GetText("btnSureRun") + "|F6";
                this.btnChannel.Text = LangeHelper.GetText("btnChannelOpen") + "|F7";
                this.btnExceptionOpen.Text = LangeHelper.GetText("btnExceptionOpen");
                this.clhCarNum.Text = LangeHelper.GetText("clhCarNum");
                this.clhCarType.Text = LangeHelper.GetText("cartypeorDesc");
                this.clhInTime.Text = LangeHelper.GetText("clhInTime");
                this.clhOutTime.Text = LangeHelper.GetText("clhOutTime");
                this.clhEventType.Text = LangeHelper.GetText("clhEventType");
                this.lblFreeCode.Text = LangeHelper.GetText("lblFreeCode");            // 免费码            
                // Both counters on the main form are formatted with 0, so after a language change
                // they show zero until they are set again.
                StaticHelper.m_FrmMain.lblInOutCarPartMessageIn.Text = string.Format(LangeHelper.GetText("lblInOutCarPartMessageIn"), 0);
                StaticHelper.m_FrmMain.lblInOutCarPartMessageOut.Text = string.Format(LangeHelper.GetText("lblInOutCarPartMessageOut"), 0);
                // The seller label template takes two values, {0} and {1}, and both are given 0
                // here.
                this.lblSeller.Text = string.Format(LangeHelper.GetText("lblSeller"), 0, 0);
                this.toolTip.SetToolTip(this.picCarNum, LangeHelper.GetText("matchedCar"));
                this.toolTip.SetToolTip(this.picWeixinPay, LangeHelper.GetText("onlinepay"));
                this.toolTip.SetToolTip(this.picSong, LangeHelper.GetText("againCall"));
                this.toolTip.SetToolTip(this.picPrint, LangeHelper.GetText("printTick"));
                
                // Child controls are localized only if they have been created. The null checks let
                // this method run before any of them exist.
                if (this.ucInSure != null) this.ucInSure.Globalization();
                if (this.ucManualWorkThrough != null) this.ucManualWorkThrough.Globalization();
                if (this.ucInOutImage != null) this.ucInOutImage.Globalization();
                if (this.ucInPartSearchCar != null) this.ucInPartSearchCar.Globalization();
            }
            catch (Exception ex)
            {
                // The exception is logged locally with class name, method name and stack trace. A
                // shorter note holding the class name and message is then uploaded through
                // AllWebSocketFunctions. Every method below handles failures the same way, so no
                // exception reaches the caller.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion
        /// <summary>
        /// 车辆识别和进出场信息
        /// </summary>
        /// <param name="inPart">InPartVO</param>
        public void InPartMessageInfo(InPartVO inPart)
        {
            // Handles an automatically recognized entry car. An empty current slot takes the
            // record and reports it. A car whose plate matches the current record is ignored. A
            // plate already waiting only gets its entry time refreshed. Any other plate is
            // appended to the waiting list.
            try
            {
                // A null current record means the entry slot is free. Assigning inPart here
                // occupies it, so later arrivals go to the waiting branch until the slot is
                // cleared elsewhere.
                if (StaticHelper.m_CurInPart == null)
                {
                    StaticHelper.m_CurInPart = inPart;
                    ucInSure.TheView_In();
                    ucInSure.ViewCarNumber();
                    // The local log line holds the plate and the current time, for example "ABC123
                    // : 14:05:09".
                    NoteOperation.WriteNote(StaticHelper.m_CurInPart.m_Car.m_CarNo + " : " + StaticHelper.getCurTime().ToString("HH:mm:ss"));
                    CarInOutPartInfoJSon tempCarInOutPartInfo = new CarInOutPartInfoJSon();
                    tempCarInOutPartInfo.channelId = inPart.m_InDevice.m_Cannel.m_ChannelID.ToString();
                    tempCarInOutPartInfo.channelStatus = inPart.m_InDevice.m_Cannel.m_ChannelStatus;
                    tempCarInOutPartInfo.deviceIp = inPart.m_InDevice.m_Device.szIP;
                    tempCarInOutPartInfo.handle = inPart.m_InDevice.m_nPlayHandle;
                    tempCarInOutPartInfo.carNumber = inPart.m_Car.m_CarNo;
                    tempCarInOutPartInfo.picBase64 = inPart.m_InImgBase64;
                    // When the record has no captured image, the bundled DefaultCar resource is
                    // Base64-encoded instead. The reported payload therefore always carries a
                    // picture.
                    if (tempCarInOutPartInfo.picBase64 == null)
                    {
                        tempCarInOutPartInfo.picBase64 = ImageMutualBase64.ImgToBase64String(CyriNex.Properties.Resources.DefaultCar);
                    }
                    // Automatic recognition is reported with isManual false and an empty manualId.
                    // The return value of checkinOut_JSon is discarded here, whereas the Insert
                    // variants keep it as msgId.
                    tempCarInOutPartInfo.isManual = false;
                    tempCarInOutPartInfo.manualId = "";
                    AllWebSocketFunctions.checkinOut_JSon(tempCarInOutPartInfo, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                else
                {
                    // Plates are compared with string.Equals, which is case-sensitive and ordinal.
                    // If the plate equals the current record's, the method returns before
                    // SetInOutCarPart, so repeated reports of the current car change nothing.
                    if (StaticHelper.m_CurInPart.m_Car.m_CarNo.Equals(inPart.m_Car.m_CarNo))
                    {
                        return;
                    }
                    // The count is read once before the loop. The loop only reads the list and
                    // returns on the first match, so the count stays valid throughout.
                    int WaitInPartCount = StaticHelper.m_WaitInParts.Count;
                    for (int i = 0; i < WaitInPartCount; i++)
                    {
                        // A repeated plate already in the queue keeps its position and gets only
                        // the new m_InTime. The return also skips SetInOutCarPart.
                        if (StaticHelper.m_WaitInParts[i].m_Car.m_CarNo.Equals(inPart.m_Car.m_CarNo))
                        {
                            //重复上报相同车辆更新进场时间刷新状态
                            StaticHelper.m_WaitInParts[i].m_InTime = inPart.m_InTime;
                            return;
                        }
                    }
                    // New plates are appended at the end, so the waiting list keeps arrival order.
                    // Through this method each plate appears in it at most once.
                    StaticHelper.m_WaitInParts.Add(inPart);
                }
                // Reached only when a record became current or was newly queued, never for a
                // duplicate plate.
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }


        /// <summary>
        /// Applies a server direction to the current entry record. It needs
        /// StaticHelper.m_CurInPart to be set; otherwise the first access throws and the catch
        /// block logs it. A missing car type object is created before its id and name are written.
        /// </summary>
        public void InPartManage(DirectJSon direct)
        {
            try
            {

                if (StaticHelper.m_CurInPart.m_Car.m_CarType == null)
                {
                    StaticHelper.m_CurInPart.m_Car.m_CarType = new CarTypeVO();
                }
                StaticHelper.m_CurInPart.m_Car.m_CarType.m_ID = direct.carTypeId;
                StaticHelper.m_CurInPart.m_Car.m_CarType.m_Name = direct.carTypeName;
                // The photo path from the direction is stored as the entry picture exactly as
                // received, without the comma splitting used in the exit charge handlers.
                StaticHelper.m_CurInPart.m_InPic = direct.photoPath;

                // The record is updated before the two ucInSure calls and SetInOutCarPart run, in
                // that order.
                ucInSure.TheView();
                ucInSure.TheView_In();
                SetInOutCarPart();
            }

            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 插入车辆识别和进出场信息
        /// </summary>
        /// <param name="inPart">InPartVO</param>
        public void InsertInPartMessageInfo(InPartVO inPart)
        {
            // Adds an entry record that may come from manual handling. Unlike InPartMessageInfo,
            // it makes no ucInSure calls, passes isHand and handMessage through, and does not
            // check for duplicate plates.
            try
            {
                if (StaticHelper.m_CurInPart == null)
                {
                    StaticHelper.m_CurInPart = inPart;
                    CarInOutPartInfoJSon tempCarInOutPartInfo = new CarInOutPartInfoJSon();
                    tempCarInOutPartInfo.channelId = inPart.m_InDevice.m_Cannel.m_ChannelID.ToString();
                    tempCarInOutPartInfo.channelStatus = inPart.m_InDevice.m_Cannel.m_ChannelStatus;
                    tempCarInOutPartInfo.deviceIp = inPart.m_InDevice.m_Device.szIP;
                    tempCarInOutPartInfo.handle = inPart.m_InDevice.m_nPlayHandle;
                    tempCarInOutPartInfo.carNumber = inPart.m_Car.m_CarNo;
                    tempCarInOutPartInfo.picBase64 = inPart.m_InImgBase64;
                    if (tempCarInOutPartInfo.picBase64 == null)
                    {
                        tempCarInOutPartInfo.picBase64 = ImageMutualBase64.ImgToBase64String(CyriNex.Properties.Resources.DefaultCar);
                    }
                    tempCarInOutPartInfo.isManual = inPart.isHand;
                    tempCarInOutPartInfo.manualId = inPart.handMessage;
                    // The id returned by checkinOut_JSon is stored on inPart. inPart is the same
                    // object now held in StaticHelper.m_CurInPart, so the current record carries
                    // the id.
                    inPart.msgId = AllWebSocketFunctions.checkinOut_JSon(tempCarInOutPartInfo, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                else
                {
                    // The record is queued without a plate check, so the same car can appear in
                    // m_WaitInParts more than once through this path.
                    StaticHelper.m_WaitInParts.Add(inPart);
                }
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 车辆识别和进出场信息Out
        /// </summary>
        /// <param name="outPart">OutPartVO</param>
        public void OutPartMessageInfo(OutPartVO outPart)
        {
            // Exit counterpart of InPartMessageInfo. It shows the plate in lblCarNumInfo, passes
            // the manual flags through, keeps the returned msgId and enables btnChannel. Duplicate
            // plates are ignored, or only get their time refreshed, in the same way as on entry.
            try
            {
                if (StaticHelper.m_CurOutPart == null)
                {
                    StaticHelper.m_CurOutPart = outPart;
                    // The exit image view is refreshed right after the record becomes current,
                    // before the plate label is set and the report is sent.
                    ucInOutImage.TheView_Out();
                    this.lblCarNumInfo.Text = outPart.m_Car.m_CarNo;
                    CarInOutPartInfoJSon tempCarInOutPartInfo = new CarInOutPartInfoJSon();
                    tempCarInOutPartInfo.channelId = outPart.m_OutDevice.m_Cannel.m_ChannelID.ToString();
                    tempCarInOutPartInfo.channelStatus = outPart.m_OutDevice.m_Cannel.m_ChannelStatus;
                    tempCarInOutPartInfo.deviceIp = outPart.m_OutDevice.m_Device.szIP;
                    tempCarInOutPartInfo.handle = outPart.m_OutDevice.m_nPlayHandle;
                    tempCarInOutPartInfo.carNumber = outPart.m_Car.m_CarNo;
                    tempCarInOutPartInfo.picBase64 = outPart.m_OutImgBase64;
                    if (tempCarInOutPartInfo.picBase64 == null)
                    {
                        tempCarInOutPartInfo.picBase64 = ImageMutualBase64.ImgToBase64String(CyriNex.Properties.Resources.DefaultCar);
                    }
                    tempCarInOutPartInfo.isManual = outPart.isHand;
                    tempCarInOutPartInfo.manualId = outPart.handMessage;
                    outPart.msgId = AllWebSocketFunctions.checkinOut_JSon(tempCarInOutPartInfo, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                else
                {
                    // A plate equal to the current exit record returns early. btnChannel is then
                    // not enabled and SetInOutCarPart is not called.
                    if (StaticHelper.m_CurOutPart.m_Car.m_CarNo.Equals(outPart.m_Car.m_CarNo))
                    {
                        return;
                    }
                    int WaitOutPartCount = StaticHelper.m_WaitOutParts.Count;
                    for (int i = 0; i < WaitOutPartCount; i++)
                    {
                        // A plate already waiting gets only its m_OutTime refreshed and keeps its
                        // place in the queue.
                        if (StaticHelper.m_WaitOutParts[i].m_Car.m_CarNo.Equals(outPart.m_Car.m_CarNo))
                        {
                            //重复上报相同车辆更新出场时间刷新状态
                            StaticHelper.m_WaitOutParts[i].m_OutTime = outPart.m_OutTime;
                            return;
                        }
                    }
                    StaticHelper.m_WaitOutParts.Add(outPart);
                }
                // btnChannel is enabled both when the record became current and when it was
                // queued, but not for duplicate plates.
                this.btnChannel.Enabled = true;
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 插入车辆识别和进出场信息Out
        /// </summary>
        /// <param name="outPart">OutPartVO</param>
        public void InsertOutPartMessageInfo(OutPartVO outPart)
        {

            // Like OutPartMessageInfo, except that it neither refreshes ucInOutImage nor checks
            // for duplicate plates before queuing.
            try
            {
                if (StaticHelper.m_CurOutPart == null)
                {
                    // The plate label is set only when this record becomes current. A queued
                    // record leaves the panel showing the current car.
                    StaticHelper.m_CurOutPart = outPart;
                    this.lblCarNumInfo.Text = outPart.m_Car.m_CarNo;
                    CarInOutPartInfoJSon tempCarInOutPartInfo = new CarInOutPartInfoJSon();
                    tempCarInOutPartInfo.channelId = outPart.m_OutDevice.m_Cannel.m_ChannelID.ToString();
                    tempCarInOutPartInfo.channelStatus = outPart.m_OutDevice.m_Cannel.m_ChannelStatus;
                    tempCarInOutPartInfo.deviceIp = outPart.m_OutDevice.m_Device.szIP;
                    tempCarInOutPartInfo.handle = outPart.m_OutDevice.m_nPlayHandle;
                    tempCarInOutPartInfo.carNumber = outPart.m_Car.m_CarNo;
                    tempCarInOutPartInfo.picBase64 = outPart.m_OutImgBase64;
                    if (tempCarInOutPartInfo.picBase64 == null)
                    {
                        tempCarInOutPartInfo.picBase64 = ImageMutualBase64.ImgToBase64String(CyriNex.Properties.Resources.DefaultCar);
                    }
                    tempCarInOutPartInfo.isManual = outPart.isHand;
                    tempCarInOutPartInfo.manualId = outPart.handMessage;
                    outPart.msgId = AllWebSocketFunctions.checkinOut_JSon(tempCarInOutPartInfo, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                else
                {
                    StaticHelper.m_WaitOutParts.Add(outPart);
                }
                this.btnChannel.Enabled = true;
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 出场车辆管理
        /// </summary>
        /// <param name="outPart">OutPartVO</param>
        public void OutPartManage(OutPartVO outPart)
        {
            // Another path for taking an exit record. It refreshes the exit image only when
            // BasicSetting.Get_MonitoringViewInOutImage() is true, reports the car as non-manual,
            // discards the returned id, queues without a plate check and leaves btnChannel
            // unchanged.
            try
            {
                if (StaticHelper.m_CurOutPart == null)
                {
                    StaticHelper.m_CurOutPart = outPart;
                    this.lblCarNumInfo.Text = outPart.m_Car.m_CarNo;
                    if (BasicSetting.Get_MonitoringViewInOutImage())
                    {
                        ucInOutImage.TheView_Out();
                    }

                    CarInOutPartInfoJSon tempCarInOutPartInfo = new CarInOutPartInfoJSon();
                    tempCarInOutPartInfo.channelId = outPart.m_OutDevice.m_Cannel.m_ChannelID;
                    tempCarInOutPartInfo.channelStatus = outPart.m_OutDevice.m_Cannel.m_ChannelStatus;
                    tempCarInOutPartInfo.deviceIp = outPart.m_OutDevice.m_Device.szIP;
                    tempCarInOutPartInfo.handle = outPart.m_OutDevice.m_nPlayHandle;
                    // StaticHelper.m_CurOutPart was just set to outPart, so this reads the same
                    // plate as outPart.m_Car.m_CarNo.
                    tempCarInOutPartInfo.carNumber = StaticHelper.m_CurOutPart.m_Car.m_CarNo;
                    tempCarInOutPartInfo.picBase64 = outPart.m_OutImgBase64;
                    if (tempCarInOutPartInfo.picBase64 == null)
                    {
                        tempCarInOutPartInfo.picBase64 = ImageMutualBase64.ImgToBase64String(CyriNex.Properties.Resources.DefaultCar);
                    }
                    tempCarInOutPartInfo.isManual = false;
                    tempCarInOutPartInfo.manualId = "";
                    AllWebSocketFunctions.checkinOut_JSon(tempCarInOutPartInfo, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                else
                {
                    StaticHelper.m_WaitOutParts.Add(outPart);
                }
                SetInOutCarPart();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 包月出场车辆信息
        /// </summary>
        /// <param name="fixCarCharge">包月出场车辆信息json数据</param>
        /// <returns>void</returns>
        public void MonthPartOutCarMessage(FixCarChargeJSon fixCarCharge)
        {
            // Fills the exit panel from a fixed-car charge. It needs StaticHelper.m_CurOutPart and
            // its m_Car.m_CarType to be set. The receivable is forced to 0 and the whole amount is
            // shown as the reduction. For example, amountReceivable 30 gives order 30.00,
            // receivable 0.00 and abatement 30.00.
            try
            {
                // The whole charge object is kept in the label's Tag. The time labels keep the raw
                // server values in their Tags and show the converted time as "MM-dd HH:mm", for
                // example "03-07 08:15".
                this.lblCarNumInfo.Tag = fixCarCharge;
                this.lblCarNumInfo.Text = fixCarCharge.license;
                StaticHelper.m_CurOutPart.m_ParkingMeterId = fixCarCharge.parkingMeterId;
                this.lblInTimeInfo.Tag = fixCarCharge.recordinTime;
                this.lblInTimeInfo.Text = StaticHelper.JavaToCSharpTime(fixCarCharge.recordinTime).ToString("MM-dd HH:mm");
                this.lblOutTimeInfo.Tag = fixCarCharge.recordoutTime;
                this.lblOutTimeInfo.Text = StaticHelper.JavaToCSharpTime(fixCarCharge.recordoutTime).ToString("MM-dd HH:mm");
                this.lblCarTypeInfo.Tag = fixCarCharge.carTypeId;
                // For a string, Clone returns the same instance, so this sets the plain car type
                // name. A null name throws and is caught.
                this.lblCarTypeInfo.Text = fixCarCharge.carTypeName.Clone().ToString();
                // The car type is shown as a read-only label in front of the hidden combo, and the
                // combo is also disabled further down, so a fixed car's type cannot be changed
                // here.
                this.lblCarTypeInfo.BringToFront();
                this.lblCarTypeInfo.Visible = true;         
                this.cmbCarType.Visible = false;
                StaticHelper.m_CurOutPart.m_FullMoney = fixCarCharge.amountReceivable;
                this.lblOrderMoneyInfo.Text = fixCarCharge.amountReceivable.ToString("0.00");
                // The Tag holds the boxed integer 0, whereas the temporary-car overload stores the
                // server's receivable value in the same Tag.
                this.lblReceivableMoneyInfo.Tag = 0;
                this.lblReceivableMoneyInfo.Text ="0.00";
                this.lblAbatementMoneyInfo.Text = StaticHelper.m_CurOutPart.m_FullMoney.ToString("0.00");
                this.lblStopTimeInfo.Text = fixCarCharge.parkingTime;
                StaticHelper.m_CurOutPart.m_InTime= StaticHelper.JavaToCSharpTime(fixCarCharge.recordinTime);
                StaticHelper.m_CurOutPart.m_OutTime=StaticHelper.JavaToCSharpTime(fixCarCharge.recordoutTime);
                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_ID =fixCarCharge.carTypeId;
                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_Name=fixCarCharge.carTypeName;
                
                // The photo path is split on commas. "in.jpg,out.jpg" sets the entry and exit
                // pictures. ",out.jpg" sets only the exit picture. A single "out.jpg" becomes the
                // exit picture. An empty string leaves both unchanged. Parts after the second are
                // ignored.
                string[] photoPath = fixCarCharge.photoPath.Split(',');

                if (photoPath.Length >= 2)
                {
                    if (!"".Equals(photoPath[0]))
                    {
                        StaticHelper.m_CurOutPart.m_InPic = photoPath[0];
                    }
                    if (!"".Equals(photoPath[1]))
                    {
                        StaticHelper.m_CurOutPart.m_OutPic = photoPath[1];
                    }
                }
                else
                {
                    if (!"".Equals(fixCarCharge.photoPath))
                    {
                        StaticHelper.m_CurOutPart.m_OutPic = fixCarCharge.photoPath;
                    }
                }
                // The record is marked as matched only after all charge fields are copied. The
                // exit image view is refreshed after that.
                StaticHelper.m_CurOutPart.isMatching = true;
                ucInOutImage.TheView_Out();
                this.btnSure.Enabled = true;
                // An isFree of 0 enables the free-pass button; any other value disables it.
                if (fixCarCharge.isFree == 0)
                {
                    this.btnFree.Enabled = true;
                }
                else
                {
                    this.btnFree.Enabled = false;
                }
                this.btnChannel.Enabled = true;
                this.cmbCarType.Enabled = false;
                // The discount flag from the server decides, for this car, whether the discount
                // group is visible and its checkbox usable. This overrides the site-level setting
                // applied by EventPlanning.
                if (fixCarCharge.discount)
                {
                    this.gbSail.Visible = true;
                    this.cbSail.Enabled = true;
                }
                else
                {
                    this.gbSail.Visible = false;
                    this.cbSail.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 事件计划
        /// </summary>
        /// <returns>void</returns>
        public void EventPlanning()
        {
            // Sets the discount group's visibility from the site setting m_ConsDiscount. Each
            // charge handler later sets it again for the car on screen.
            try
            {
                this.gbSail.Visible = StaticHelper.m_Watchhouse.m_ConsDiscount;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 控制打印显示
        /// </summary>
        /// <returns>void</returns>
        public void OpenPrint()
        {
            try
            {
                // The print icon is visible only when the site setting m_PringReceipts is true.
                this.picPrint.Visible = StaticHelper.m_Watchhouse.m_PringReceipts;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 临时出场车辆信息
        /// </summary>
        /// <param name="tempCarCharge">临时出场车辆信息json数据</param>
        /// <returns>void</returns>
        public void MonthPartOutCarMessage(TempCarChargeJSon tempCarCharge)
        {
            // Fills the exit panel for a temporary car. Unlike the fixed-car overload, the car
            // type stays editable in the combo and the reduction is computed. For example,
            // amountReceivable 20 and amountReceiveble 15 give order 20.00, receivable 15.00 and
            // abatement 5.00. It needs StaticHelper.m_CurOutPart and its car type to be set.
            try
            {
                this.cmbCarType.BringToFront();
                this.lblCarNumInfo.Text = tempCarCharge.license;
                this.lblCarNumInfo.Tag = tempCarCharge;
                StaticHelper.m_CurOutPart.m_ParkingMeterId = tempCarCharge.parkingMeterId;
                this.lblInTimeInfo.Tag = tempCarCharge.recordinTime;
                this.lblInTimeInfo.Text = StaticHelper.JavaToCSharpTime(tempCarCharge.recordinTime).ToString("MM-dd HH:mm");
                this.lblOutTimeInfo.Tag = tempCarCharge.recordoutTime;
                this.lblOutTimeInfo.Text = StaticHelper.JavaToCSharpTime(tempCarCharge.recordoutTime).ToString("MM-dd HH:mm");
                // The change handler is detached while SetCarType runs and the combo's Text is
                // set, so filling the panel does not fire cmbCarType_SelectedIndexChanged.
                // Removing it before adding it back keeps repeated calls from stacking
                // subscriptions.
                this.cmbCarType.SelectedIndexChanged -= new EventHandler(cmbCarType_SelectedIndexChanged);
                SetCarType();
                // The combo's Tag keeps the server's car type id, and its Text shows the type
                // name.
                this.cmbCarType.Tag = tempCarCharge.carTypeId;
                this.cmbCarType.Text = tempCarCharge.carTypeName;
                this.cmbCarType.SelectedIndexChanged += new EventHandler(cmbCarType_SelectedIndexChanged);
                this.cmbCarType.BringToFront();
                this.cmbCarType.Visible = true;
                this.lblCarTypeInfo.Text = "";
                this.lblCarTypeInfo.Visible = false;
                StaticHelper.m_CurOutPart.m_FullMoney = tempCarCharge.amountReceivable;
                this.lblOrderMoneyInfo.Text = tempCarCharge.amountReceivable.ToString("0.00");
                // The Tag keeps the server's receivable value, and the same value is shown with
                // two decimals.
                this.lblReceivableMoneyInfo.Tag = tempCarCharge.amountReceiveble;
                this.lblReceivableMoneyInfo.Text = tempCarCharge.amountReceiveble.ToString("0.00");
                this.lblAbatementMoneyInfo.Text = (StaticHelper.m_CurOutPart.m_FullMoney - tempCarCharge.amountReceiveble).ToString("0.00");
                // haveFees and lastTime are copied into the current record along with the
                // converted entry and exit times.
                StaticHelper.m_CurOutPart.m_HaveFees = tempCarCharge.haveFees;
                this.lblStopTimeInfo.Text = tempCarCharge.parkingTime;
                StaticHelper.m_CurOutPart.m_InTime = StaticHelper.JavaToCSharpTime(tempCarCharge.recordinTime);
                StaticHelper.m_CurOutPart.m_OutTime = StaticHelper.JavaToCSharpTime(tempCarCharge.recordoutTime);
                StaticHelper.m_CurOutPart.m_LastTime = tempCarCharge.lastTime;
                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_ID = tempCarCharge.carTypeId;
                StaticHelper.m_CurOutPart.m_Car.m_CarType.m_Name = tempCarCharge.carTypeName;
                StaticHelper.m_CurOutPart.isMatching = true;
                if (tempCarCharge.discount)
                {
                    this.gbSail.Visible = true;
                    this.cbSail.Enabled = true;
                    // The checkbox handler is called directly with null sender and arguments in
                    // both branches, so the discount-dependent display is recomputed for the new
                    // car. The handler therefore has to accept null arguments.
                    cbSail_CheckedChanged(null, null);
                }
                else
                {
                    this.gbSail.Visible = false;
                    this.cbSail.Enabled = false;
                    cbSail_CheckedChanged(null, null);
                }
                // An isReplacement of 0 enables the car type combo. Any other value leaves its
                // Enabled state as it was.
                if ((tempCarCharge.isReplacement == 0))
                {
                    this.cmbCarType.Enabled = true;
                }
                if (tempCarCharge.isFree == 0)
                {
                    this.btnFree.Enabled = true;
                }
                else
                {
                    this.btnFree.Enabled = false;
                }
                // The photo path is split with the same rule as in the fixed-car overload: the
                // first part is the entry picture, the second the exit picture, and a single value
                // is the exit picture.
                string[] photoPath = tempCarCharge.photoPath.Split(',');

                if (photoPath.Length >= 2)
                {
                    if (!"".Equals(photoPath[0]))
                    {
                        StaticHelper.m_CurOutPart.m_InPic = photoPath[0];
                    }
                    if (!"".Equals(photoPath[1]))
                    {
                        StaticHelper.m_CurOutPart.m_OutPic = photoPath[1];
                    }
                }
                else
                {
                    if (!"".Equals(tempCarCharge.photoPath))
                    {
                        StaticHelper.m_CurOutPart.m_OutPic = tempCarCharge.photoPath;
                    }
                }

                // The exit image view is refreshed only after the pictures are assigned, and the
                // confirm and channel buttons are enabled after that.
                ucInOutImage.TheView_Out();
                this.btnSure.Enabled = true;
                this.btnChannel.Enabled = true;

                // Only when the site's m_WeChatPay equals 1 are the plate and parking meter id
                // sent to ask about online payment. This happens after the panel is fully filled.
                if (StaticHelper.m_Watchhouse.m_WeChatPay == 1)
                {
                    SendWeixinJSon wx = new SendWeixinJSon();
                    wx.carNumber = tempCarCharge.license;
                    wx.parkingMeterId = tempCarCharge.parkingMeterId;
                    AllWebSocketFunctions.IsWechatPay_JSon(wx, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
