/*
 * Runs the cashier's charge-and-release dialog for a temporary car at an exit. It shows the
 * parking record and fees and lets the operator attach discount tickets. It then releases the car,
 * releases it with a discount, or cancels, all through an OpenGateTempCard controller. The
 * controller pushes data into the form through events attached in the Load handler, and the form
 * calls back into it for each button and discount choice. When WeChat pay is enabled in the app
 * settings, a scanned authorization code is charged on Enter, and a QR flow places an order, has a
 * screen service show it and polls the order state. ProcessOKFlag, IsWxChatPay, OutTradeCode and
 * fee are the state these flows share with the release buttons and the closing handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElsaFen.Common;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.Controlor.DeviceManage;
using ElsaFen.MC.BLL.DeviceManage;
using ElsaFen.UI.ControlsHelp;
using ElsaFenMobilePayment;
using System.Threading;
using Framework.Utility;
using System.Collections.Generic;
using Framework.Global.Utilities;
using System.Threading.Tasks;

namespace ElsaFen.MC.UI.DeviceManage
{
    public partial class frmTempCarOpenGate : BelviFen.UI.Base.FrmBase
    {
        #region  定义相关变量
        /// <summary>
        /// Parking record passed in by the caller, the same object handed to the controller; the
        /// release handlers write the remark, payment method and trade number onto it before asking
        /// the controller to release.
        /// </summary>
        park_parking_meter devr = null;
        /// <summary>
        /// Does the actual release, cancel, discount and sound work; it is created in the
        /// constructor and its events are attached in the Load handler.
        /// </summary>
        OpenGateTempCard ctrl = null;
        private IssueManage cardInfo = null;
        string channel_Out_Name = string.Empty;
        string channel_In_Name = string.Empty;
        /// <summary>
        /// Set to true once a release or cancel has been started, so the closing handler does not
        /// call Cancel a second time.
        /// </summary>
        bool ProcessOKFlag = false;

        #endregion


        #region  微信支付需要的
        /// <summary>
        /// Base address of the screen service: the QR flows append the order reply to it to show a
        /// code, and request it bare to reset the screen.
        /// </summary>
        string ScrennServerurl = "";

        /// <summary>
        /// Keeps QueryState polling; it is cleared by the normal release button and after each QR
        /// flow ends.
        /// </summary>
        bool NeedQuery = false;
        /// <summary>
        /// Held by QueryState for its whole polling loop, so only one poll runs at a time.
        /// </summary>
        object Wxlock = new object();
        /// <summary>
        /// Raw text of the WxpayEnable setting; only the exact text True turns the WeChat controls
        /// on.
        /// </summary>
        string UseWxpay = "false";
        string AutoOrcode = "false";
        string UseOrCodePay = "false";

        /// <summary>
        /// Compared with the exact text True: on a match, a successful payment releases the car at
        /// once instead of only showing a message.
        /// </summary>
        string AutoRelease = "false";
        /// <summary>
        /// Built in the constructor only when WeChat pay is enabled; otherwise it stays empty.
        /// </summary>
        string Wechatpayurl = string.Empty;
        string ScrennUrl = string.Empty;
        /// <summary>
        /// Trade number of the latest payment attempt; the normal release copies it onto the record
        /// when IsWxChatPay is set.
        /// </summary>
        string OutTradeCode = string.Empty;
        /// <summary>
        /// Amount due times 100, as text, set in ctrl_OnSetRecordInfo; the micro-pay call sends it
        /// as is and the QR order parses it to an integer.
        /// </summary>
        string fee = "0";
        bool IsWxChatPay = false;  //当前是否微信支付
        bool IsNeedClearCode = false;  //当前二维码是否需要恢复
        Task taskOrCode;
        /// <summary>
        /// Trade number of the QR order that QueryState is polling.
        /// </summary>
        string code;
        CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Filled by GetScreenURl from tab-separated lines.
        /// </summary>
        Dictionary<string, string> ScreenUrlDic = new Dictionary<string, string>();

        #endregion
        #region 构造函数
        public frmTempCarOpenGate(RealTimeWatch RealTimeWatchTC, park_parking_meter DeviceRecordInfo, IssueManage CardInfo)
        {
            InitializeComponent();
            
            // Keeps the record and card objects it was given; the controller receives the same
            // references.
            FormCloseing += FrmTempCarOpenGate_FormCloseing;
            ctrl = new OpenGateTempCard(RealTimeWatchTC, DeviceRecordInfo, CardInfo);
            devr = DeviceRecordInfo;
            cardInfo = CardInfo;
            textEdit1.Focus();
            textEdit1.Select();
            CreatCode.Text = "显示二维码";
            this.lblRemark.Visible = false;
            this.txtRemark.Visible = false;
            this.ShowInTaskbar = true;
            this.DoubleClick += frmTempCarOpenGate_DoubleClick;
            this.TopLevel = true;

            UseWxpay =AppSettingHelper.GetAppSetElement("WxpayEnable");
            if (UseWxpay == "True")
            {
                labelControl1.Visible = true;
                textEdit1.Visible = true;
                AutoRelease = AppSettingHelper.GetAppSetElement("AutoRelease");
                Wechatpayurl = string.Format("http://{0}:{1}/Pay/",AppSettingHelper.GetAppSetElement("WechatServerIP") , AppSettingHelper.GetAppSetElement("WechatServerPort"));


            }
            else
            {

            }



        }
        #endregion

        private void FrmTempCarOpenGate_FormCloseing()
        {
            
        }

        private void frmTempCarOpenGate_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking brings a minimized or maximized window back to normal size and keeps
            // it on top.
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.TopMost = true;
            this.TopLevel = true;
        }


        private void ctrl_OnClose()
        {
            this.Close();
        }
       
        /// <summary>
        /// Looks up each column's caption in crm by the column's Name and writes it through the
        /// column's FieldName; columns with an empty FieldName keep their designer caption.
        /// </summary>
        public void ReloadLanguage()
        {
            //依次修改列名,依据名称
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView1.Columns)
            {
                if (crm.GetString(col.Name, "") != null)
                {
                    //当字段名不为空时，根据字段名修改标题
                    if (col.FieldName != "") gridView1.Columns[col.FieldName].Caption = crm.GetString(col.Name, "");
                }
            }
             
        }

        private void frmOpenGateTempCard_Load(object sender, EventArgs e)
        {
            // Every controller event is attached before ctrl.Init is called, so any event Init
            // raises already reaches its handler.
            gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridView1_CustomColumnDisplayText);
            gridView1.RowCellClick += gridView1_RowCellClick;
            cboDiscount.PreviewKeyDown+=cboDiscount_PreviewKeyDown;
            ctrl.OnClose += new Framework.Delegate.NoParamsHandler(ctrl_OnClose);
            ctrl.OnSetRecordInfo += new Framework.Delegate.TwoParamsHandler<ElsaFen.Common.Entities.park_parking_meter,IssueManage>(ctrl_OnSetRecordInfo);
            ctrl.OnSetFree += new Framework.Delegate.BindModelHandler<bool>(ctrl_OnSetFree);
            ctrl.OnSetErrorMessage += new Framework.Delegate.BindModelHandler<string>(ctrl_OnSetErrorMessage);
            ctrl.OnSetDiscountTicket += new Framework.Delegate.BindDataSourceHandler<ElsaFen.Common.Entities.park_ticket_record>(ctrl_OnSetDiscountTicket);
            ctrl.OnSetUseDiscountTicket += new Framework.Delegate.BindModelHandler<bool>(ctrl_OnSetUseDiscountTicket);
            ctrl.OnBindDiscountPolicy += new Framework.Delegate.BindDataSourceHandler<ElsaFen.Common.Entities.DiscountPolicy>(ctrl_OnBindDiscountPolicy);
            ctrl.OnBindStore +=new Framework.Delegate.BindDataSourceHandler<ElsaFen.Common.Entities.park_shop>(ctrl_OnBindStore);
            ctrl.OnSetControlEnabled += new Framework.Delegate.BindModelHandler<bool>(ctrl_OnSetControlEnable);
            ctrl.OnSetTxtValue += new Framework.Delegate.BindModelHandler<string>(ctrl_OnSetTxtValue);
            ctrl.OnBindCarType += new Framework.Delegate.BindDataSourceHandler<ElsaFen.Common.Entities.park_car_type>(ctrl_OnBindCarType);
            this.FormClosing += new FormClosingEventHandler(frmTempCarOpenGate_FormClosing);
            // The car type can be changed only when the local replacement setting equals 1;
            // ctrl_OnSetRecordInfo may disable it again for a record with no entry.
            lblCarType_.Enabled = EnvironmentInfo.LocalInfo.replacement == 1;

            ctrl.Init();
            txtRemark.Focus();

            FormCaption = crm.GetString("TempCarOpenGate", "");
            ReloadLanguage();


        }

        /// <summary>
        /// 删除本行
        /// </summary>      
        void gridView1_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Absolute index 3 is gcDelete, the fourth column added in the designer; clicking its
            // cell asks the controller to remove that row's ticket by row handle.
            if (e.Column.AbsoluteIndex==3)
            {

            ctrl.RemoveTicket(e.RowHandle);
            }
        }


        /// <summary>
        /// 明细表事件-绘制自定义列
        /// </summary>

        void gridView1_CustomColumnDisplayText(
            object sender,
            DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {

            // Only the display text changes, never the bound value. The type column maps
            // TimeDuration, FixAmount and Percent to their resource captions, and any other type
            // to gcPolicyFree.
            if (e.Value == null) return;
            string strValue = e.Value.ToString();
            #region 类型转换
            if (e.Column.FieldName == "DiscountPolicy.enumDiscountType" && !string.IsNullOrEmpty(strValue))
            {
                if ((enumDiscountType)e.Value == enumDiscountType.TimeDuration)
                {
                    e.DisplayText = crm.GetString("gcPolicyHours", "");
                }
                else if ((enumDiscountType)e.Value == enumDiscountType.FixAmount)
                {
                    e.DisplayText = crm.GetString("gcPolicyAmount", "");
                }
                else if ((enumDiscountType)e.Value == enumDiscountType.Percent)
                {
                    e.DisplayText = crm.GetString("gcPolicyPercent", "");
                }
                else
                {
                    e.DisplayText = crm.GetString("gcPolicyFree", "");
                }
            }
            #endregion

            #region 优惠值
            // The value column is bound to the whole DiscountPolicy, so the number shown is chosen
            // by its type: hours for TimeDuration, amount for FixAmount, percent for Percent, and
            // blank otherwise.
            if (e.Column.FieldName == "DiscountPolicy")
            {
                if (((DiscountPolicy)e.Value).enumDiscountType == enumDiscountType.TimeDuration)
                {
                    e.DisplayText = ((DiscountPolicy)e.Value).deductible_hours.ToString();
                }
                else if (((DiscountPolicy)e.Value).enumDiscountType == enumDiscountType.FixAmount)
                {
                    e.DisplayText = ((DiscountPolicy)e.Value).deductible_amount.ToString();
                }
                else if (((DiscountPolicy)e.Value).enumDiscountType == enumDiscountType.Percent)
                {
                    e.DisplayText = ((DiscountPolicy)e.Value).deductible_percent.ToString();

                }
                else
                    e.DisplayText = "";
            }
            #endregion


        }

        private void frmTempCarOpenGate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing without a prior release or cancel counts as a cancel; the flag is set first
            // so Cancel runs only once.
            if (!ProcessOKFlag)
            {
                ProcessOKFlag = true;
                ctrl.Cancel();
            }
        }

        private void lblCarType__SelectedIndexChanged(object sender, EventArgs e)
        {
            // Asks the controller to recompute for the chosen type; if it refuses, the selection
            // falls back to the first type.
            if (!ctrl.getReChargeInfo((park_car_type)lblCarType_.SelectedItem))
            {
                lblCarType_.SelectedIndex = 0;
            }
        }

        void ctrl_OnBindCarType(List<park_car_type> List)
        {
            // The handler is detached while the list is refilled and the first item is selected,
            // so filling the list does not call getReChargeInfo.
            lblCarType_.SelectedIndexChanged -= lblCarType__SelectedIndexChanged;
            lblCarType_.Properties.Items.Clear();
            foreach (var item in List)
            {
                lblCarType_.Properties.Items.Add(item);
            }
            if (lblCarType_.Properties.Items.Count > 0)
            {
                lblCarType_.SelectedItem = List[0];
            }
            lblCarType_.SelectedIndexChanged += lblCarType__SelectedIndexChanged;
        }

        /// <summary>
        /// 设置是否使用优惠券
        /// </summary>
        /// <param name="DiscountTicketFlag"></param>
        void ctrl_OnSetUseDiscountTicket(bool DiscountTicketFlag)
        {
            // With tickets off, the whole discount area is hidden and the form shrinks by the grid
            // height plus two line heights, 114 + 2 × 1 = 116 pixels with the designer sizes.
            if (!DiscountTicketFlag)
            {
                line1.Visible = false;
                dg.Visible = false;
                lblShop.Visible = false;
                lblPolicy.Visible = false;
                lblTicketNO.Visible = false;
                cboStore.Visible = false;
                cboDiscount.Visible = false;
                txtDiscount.Visible = false;
                this.Height -= dg.Height + line1.Height * 2;
            }
        }

        /// <summary>
        /// 错误提示信息
        /// </summary>
        /// <param name="ErrorMessage"></param>
        void ctrl_OnSetErrorMessage(string ErrorMessage)
        {
            XtraMessageBoxHelper.Error(ErrorMessage);
            
        }


        /// <summary>
        /// 设置优惠券列表
        /// </summary>
        /// <param name="ListDiscountTicketInfo"></param>
        void ctrl_OnSetDiscountTicket(List<park_ticket_record> ListDiscountTicketInfo)
        {
            // The grid is rebound to a fresh BindingList over the controller's list each time the
            // tickets change.
            this.dg.DataSource = new BindingList<park_ticket_record>(ListDiscountTicketInfo);
            this.dg.RefreshDataSource();
        }

        /// <summary>
        /// 收费优惠放行按钮有效性
        /// </summary>
        /// <param name="Enabled"></param>
        void ctrl_OnSetFree(bool Enabled)
        {
            btnOpenGateFree.Enabled = Enabled;
        }

        /// <summary>
        /// 设置停车记录信息
        /// ==============================
        /// </summary>
        void ctrl_OnSetRecordInfo(park_parking_meter RecordInfo,IssueManage cardInfo)
        {
            //车型
            lblCarType_.SelectedIndexChanged -= lblCarType__SelectedIndexChanged;
            // The selection handler stays detached for this whole method, so choosing the card's
            // type here does not trigger a recalculation. For the Other card type the first entry
            // is selected; any other type is selected by its park_car_type object.
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.Other)
            {
                if (lblCarType_.Properties.Items.Count < cardInfo.park_car_type.id - 5)
                {
                    lblCarType_.SelectedIndex = 0;
                }
                else
                {
                    lblCarType_.SelectedIndex = 0;
                }
            }
            else
            {
                lblCarType_.SelectedItem = cardInfo.park_car_type;
            }

            // A record whose entry has id 0 cannot have its car type changed.
            if (RecordInfo.Park_recordin.id == 0)
                lblCarType_.Enabled = false;
            #region 统一显示停车时间
            // For a forced exit whose entry is no later than one day after the card's end_time,
            // the red labels show that day and the interval text Fun.GetInterval gives from it to
            // the check-out time.
            if (RecordInfo.Park_recordout.enumEventType == enumEventTypeTC.ForceOut)
            {
                if (RecordInfo.Park_recordin.check_in_time <= cardInfo.end_time.AddDays(1))
                {
                    lblOverTime.Text = "(" + cardInfo.end_time.AddDays(1).ToString("yyyy-MM-dd") + ")";
                    lblOverStayTime.Text = "(" + Fun.GetInterval(cardInfo.end_time.AddDays(1), RecordInfo.Park_recordout.check_out_time) + ")";
                    this.lblOverStayTime.Visible = true;
                    this.lblOverTime.Visible = true;
                }
            }
            #endregion
            //是否禁用声音播报
            if (RecordInfo.Park_recordout.DeviceEntryType == enumDeviceEntryType.PayStation)
            {
                // Exits raised from a pay station get no voice announcement.
                btnSoundCharge.Enabled = false;
            }
            // An entry time more than ten years before now is treated as missing and shown blank;
            // an empty entry label then makes the stay time show the lblInTimeZero resource
            // instead of StayTime.
            lblInTime_.Text = (RecordInfo.Park_recordin != null && RecordInfo.Park_recordin.check_in_time >= DateTime.Now.AddYears(-10)) ? RecordInfo.Park_recordin.check_in_time.ToString("yyyy-MM-dd HH:mm:ss") : "";
            lblOutTime_.Text = RecordInfo.Park_recordout != null ? RecordInfo.Park_recordout.check_out_time.ToString("yyyy-MM-dd HH:mm:ss") : "";
            // The card's plate wins; the exit record's plate is used only when the card has none.
            lblCarNO_.Text = !string.IsNullOrEmpty(cardInfo.ParkCarNO.car_number) ? cardInfo.ParkCarNO.car_number : RecordInfo.Park_recordout.car_number;

            lblStayTime_.Text = lblInTime_.Text.Length == 0 ? crm.GetString("lblInTimeZero", "") : RecordInfo.StayTime;
            // Amounts are rounded to one decimal and then shown with two, e.g. 12.34 becomes 12.3
            // and is shown as 12.30.
            lblCharge1_.Text = decimal.Parse((RecordInfo.receivable_amount).ToString("#0.0")).ToString("#0.00");
            lblCharge4_.Text = decimal.Parse((RecordInfo.receive_amount).ToString("#0.0")).ToString("#0.00");
            // The amount due in hundredths, e.g. receive_amount 40 gives 4000; both WeChat pay
            // paths use it.
            fee = (RecordInfo.receive_amount*100).ToString();

            // The discount shown is the difference of the two one-decimal-rounded amounts, or 0.00
            // when nothing is taken off: receivable 12.34 and due 10.06 give 12.3 − 10.1 = 2.20.
            string sCharge3_ = (RecordInfo.receivable_amount - RecordInfo.receive_amount) > 0 ? (decimal.Parse((RecordInfo.receivable_amount).ToString("#0.0")) - decimal.Parse((RecordInfo.receive_amount).ToString("#0.0"))).ToString("#0.00") : "0.00";
            lblYH_.Text = sCharge3_;
            lblCarType_.SelectedIndexChanged += lblCarType__SelectedIndexChanged;
        }


        /// <summary>
        /// 设置优惠策略下拉列表
        /// </summary>
        /// <param name="list"></param>
        void ctrl_OnBindDiscountPolicy(List<DiscountPolicy> list)
        {

            cboDiscount.Properties.Items.Clear();
            foreach (DiscountPolicy info in list)
            {
                cboDiscount.Properties.Items.Add(info);
            }

            // No policy is preselected; cboDiscount_SelectedIndexChanged ignores the empty
            // selection this leaves.
            cboDiscount.EditValue = "";

        }

        /// <summary>
        /// 设置优惠商铺下拉列表
        /// </summary>
        /// <param name="list"></param>
        void ctrl_OnBindStore(List<park_shop> list)
        {
            cboStore.Properties.Items.Clear();
            foreach (park_shop info in list)
            {
                cboStore.Properties.Items.Add(info);
            }
        }

        void ctrl_OnSetControlEnable(bool Enabled)
        {
            // The ticket number, policy and shop inputs are always enabled or disabled together.
            txtDiscount.Enabled = Enabled;
            cboDiscount.Enabled = Enabled;
            cboStore.Enabled = Enabled;
        }

        void ctrl_OnSetTxtValue(string TicketNO)
        {
            txtDiscount.Text = TicketNO;
        }


        #region 按钮事件

        /// <summary>
        /// 正常放行
        /// </summary>
        private void btnOpenGateNormal_Click(object sender, EventArgs e)
        {
          
            // Clearing NeedQuery ends a running QueryState loop at its next check.
            NeedQuery = false;
            WriteException.PrintLog("检测到按钮事件：btnOpenGateNormal_Click");

            ProcessOKFlag = true;
            devr.Park_recordout.remark = txtRemark.Text;

            // Only after a successful WeChat payment does the record get payment method 3 and the
            // trade number from the latest attempt.
            if (IsWxChatPay)
            {
                devr.payment_method = 3;
                devr.OutTradNo = this.OutTradeCode;

                
            }
 
            ctrl.NormalOut();

        }

        /// <summary>
        /// 优惠放行
        /// </summary>
        private void btnOpenGateFree_Click(object sender, EventArgs e)
        {
            ProcessOKFlag = true;
            devr.Park_recordout.remark = txtRemark.Text;
            ctrl.FreeOut();


        }
        /// <summary>
        /// 声音播放
        /// </summary>
        private void btnSound_Click(object sender, EventArgs e)
        {
            ctrl.Sound(true);
        }

        /// <summary>
        /// 取消放行
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The hidden btnZHCarType is wired to this same handler in the designer.
            ProcessOKFlag = true;
            ctrl.Cancel();
        }
        #endregion

        #region 优惠策略/商铺联动
        //商铺/优惠策略为手动
        bool boolKeyDown = false;
        /// <summary>
        /// Ignored while Ctrl is held. A manual policy needs both a policy and a shop; a blank
        /// ticket number is filled with the current time as 14 digits, yyyyMMddHHmmss. The
        /// selection is then reset to -1 so the same policy can be picked again; that reset raises
        /// this handler once more, and it returns at the null check.
        /// </summary>
        private void cboDiscount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (boolKeyDown) return;
            if (this.cboDiscount.SelectedItem == null || this.cboDiscount.SelectedItem.ToString() == "")
                return;
            if (cboDiscount.SelectedItem is DiscountPolicy && cboStore.SelectedItem is park_shop)
            {
                if (!(txtDiscount.Text.Trim().Length > 0))
                {
                    txtDiscount.Text = DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                ctrl.SetManualPolicy(txtDiscount.Text, (DiscountPolicy)cboDiscount.SelectedItem, (park_shop)cboStore.SelectedItem);
            }
            cboDiscount.SelectedIndex = -1;
        }

        //优惠策略时不选中文本
        void cboDiscount_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any key pressed before it reaches the policy box clears its selection.
            cboDiscount.SelectedIndex = -1;
        }

        //商铺根据优惠策略选优惠
        private void cboStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a shop lets the controller choose the policy for it; items that are not
            // shops are ignored.
            if (cboStore.SelectedItem is park_shop)
            {
                ctrl.SetPolicyByStore((park_shop)cboStore.SelectedItem);
            }
        }

        #endregion

        /// <summary>
        /// 键盘功能
        /// ==============================
        /// 按住ctrl(任意一个control) 不触发优惠策略选择
        /// 放开ctrl 还原
        /// ==============================
        /// </summary>
        private void frmTempCarOpenGate_KeyDown(object sender, KeyEventArgs e)
        {
            WriteException.PrintLog("键盘按键按下：e.KeyCode" + e.KeyCode.ToString());
            if (e.KeyCode == Keys.ControlKey)
            {
                boolKeyDown = true;
            }
        }

        private void frmTempCarOpenGate_KeyUp(object sender, KeyEventArgs e)
        {
            WriteException.PrintLog("键盘按键释放：e.KeyCode" + e.KeyCode.ToString());
            if (e.KeyCode == Keys.ControlKey)
            {
                boolKeyDown = false;
            }
        }

        private void textEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter charges the code typed or scanned into textEdit1. The trade number is
            // generated first and kept in OutTradeCode, so a later normal release can record it.
            if (e.KeyCode==Keys.Enter)
            {
                bool isPaySuccess = false;
                string errorMessage = string.Empty;
                string Out_TradeCode = GenerateOutTradeNo();
                this.OutTradeCode = Out_TradeCode;
                // The pay call runs inside a WaitingBox shown modally below. Its outcome comes
                // back through the captured isPaySuccess and errorMessage, which are read only
                // after ShowDialog returns. The box's limit of 31 is one above the request's 30.
                WaitingBox waitting = new WaitingBox((obj, args) =>
                {
                WeChatDataHelper re = new WeChatDataHelper();
                string result = re.SendWeChatMicroPay(lblCarNO_.Text, fee, textEdit1.Text, Out_TradeCode, Wechatpayurl, false, 30);
                if (!string.IsNullOrEmpty(result))
                {
                    MicroPayResult pp = re.AnalyzeMicropayResult(result);
                    // Both the result code and the return code must be SUCCESS. Anything else
                    // builds a message from Err_Code_Des, or from the raw reply when that is
                    // empty, followed by the trade number.
                    if (pp.Result_Code == "SUCCESS" && pp.Return_Code == "SUCCESS")
                    {
                        isPaySuccess = true;
                    }
                    else
                    {
                        Action act = null;
                        this.Invoke(act = new Action(() =>
                        {
                            if (string.IsNullOrEmpty(pp.Err_Code_Des))
                            {
                                errorMessage = result + "商户订单号为：" + Out_TradeCode;
                            }
                            else
                            {
                                errorMessage = pp.Err_Code_Des + ",商户订单号为：" + Out_TradeCode;
                            }
                            
                        }));
                    }
                }
                else
                {
                    Action act = null;
                    // An empty reply counts as a failed payment.
                    this.Invoke(act = new Action(() =>
                    {
                        errorMessage = "支付未成功";
                    }));
                }

            }, 31, "正在处理，请稍候...", true, true);
                waitting.ShowDialog(this);
                if (isPaySuccess)
                {
                    // With AutoRelease the car is released at once with the payment data;
                    // otherwise the operator is told, and the code field is disabled so no second
                    // code can be charged on this form.
                    IsWxChatPay = true;
                    if (AutoRelease == "True")
                    {
                        base.IsRunning = false;
                        ProcessOKFlag = true;
                        devr.Park_recordout.remark = txtRemark.Text;
                        devr.payment_method = 3;
                        devr.OutTradNo = Out_TradeCode;
                        ctrl.NormalOut();
                    }
                    else
                    {
                        MessageBox.Show(string.Format ("车牌号码:{0} 付款 {1} 元成功",lblCarNO_.Text.ToString(),lblCharge1_.Text));
                        textEdit1.Enabled = false;
                    }
                }
                else
                {
                  MessageBox.Show(errorMessage,"支付未成功",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                }

                // The field is cleared after every attempt, whether it succeeded or not.
                textEdit1.Text = "";
            }
            
        }
        public string GenerateOutTradeNo()
        {
            Random ran = new Random();
            // Four random digits (1000 to 9998, since the upper bound is exclusive), then the
            // 14-digit time stamp, then 0 to 998 with no padding, so the result is 19 to 21
            // characters long.
            return string.Format("{0}{1}{2}", ran.Next(1000, 9999), DateTime.Now.ToString("yyyyMMddHHmmss"), ran.Next(999));
        }

        private void simpleButton21_Click(object sender, EventArgs e)
        {
            IsNeedClearCode = true;
            // The QR order uses the amount in hundredths as an integer total_fee, e.g. 4000, and
            // the order expires ten minutes after it starts.
            int fee = Convert.ToInt32(decimal.Parse(this.fee));
            Product pro = new Product();
            pro.Body = "停车收费";
            pro.Goods_Tag = "停车收费";
            pro.Product_Id = "2569201";
            pro.Total_Fee = fee;
            pro.Trade_Type = "NATIVE";
            pro.Attch = "停车收费";
            pro.Out_TradeCode = GenerateOutTradeNo();
            code = pro.Out_TradeCode;

            WxPayData data = new WxPayData();
            data.SetValue("body", pro.Body);
            data.SetValue("attach", pro.Attch);
            data.SetValue("out_trade_no", pro.Out_TradeCode);
            data.SetValue("total_fee", pro.Total_Fee);
            data.SetValue("time_start", DateTime.Now.ToString("yyyyMMddHHmmss"));
            data.SetValue("time_expire", DateTime.Now.AddMinutes(10).ToString("yyyyMMddHHmmss"));
            data.SetValue("goods_tag", pro.Goods_Tag);
            data.SetValue("trade_type", pro.Trade_Type);
            data.SetValue("product_id", pro.Product_Id);
            data.ToXml();

            WeChatDataHelper re = new WeChatDataHelper();
            // Inside the WaitingBox (limit 180) the order is placed. A non-empty reply without the
            // text error is appended to ScrennServerurl and requested, and only an OK answer
            // starts QueryState polling on the same worker. Every failure clears IsNeedClearCode,
            // so the screen is not reset afterwards.
            WaitingBox waitting = new WaitingBox((obj, args) =>
            {
                string result = re.SendWechatPlaceOrder(data.ToXml(), Wechatpayurl, false, 20);
                if (!string.IsNullOrEmpty(result)&&!result.Contains("error"))
                {
                    try
                    {
                        if (HttpService.Get(this.ScrennServerurl + result) == "OK")
                        {
                            this.NeedQuery = true;
                            this.QueryState(code);
                        }
                        else
                        {
                            Action act = null;
                            this.Invoke(act = new Action(() =>
                            {
                                this.IsNeedClearCode = false;
                                this.IsRunning = false;
                                MessageBox.Show(this, "二维码显示失败", "扫码支付", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }));
                        }
                    }
                    catch(Exception)
                    {
                        Action act = null;
                        this.Invoke(act = new Action(() =>
                        {
                            this.IsNeedClearCode = false;
                            this.IsRunning = false;
                            MessageBox.Show(this, "二维码显示失败,请检查网络环境以及显示屏服务地址配置是否正确 ", "扫码支付", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }));
                    }
                }
                else
                {
                    Action act = null;
                    this.Invoke(act = new Action(() =>
                    {
                        
                        this.IsRunning = false;
                        if (string.IsNullOrEmpty(result))
                            MessageBox.Show(this, result, "扫码支付", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        else
                        {
                            MessageBox.Show(this, result, "扫码支付", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        
                    }));
                    this.IsNeedClearCode = false;
                }

            }, 180, "等待用户支付，请稍等...", false, true);
            waitting.ShowDialog(this);
            // Once the box closes, polling stops and, if a code was shown, a bare request to
            // ScrennServerurl resets the screen; a failure there only shows a message.
            NeedQuery = false;
            try
            {
                if (IsNeedClearCode)
                {
                    HttpService.Get(this.ScrennServerurl);
                }
            }
            catch(Exception)
            {
                MessageBox.Show(this, "二维码显示刷新失败");
            }
        }

        /// <summary>
        /// Polls the order state under Wxlock while NeedQuery and base.IsNeedQuery both hold. It
        /// first waits 5 s, then queries every 3 s, swallowing failed queries and retrying them.
        /// After the 42nd unsuccessful query (state passes 40) it resets the screen, shows the last
        /// state and stops, about 5 + 42 × 3 = 131 s plus request time, which is within the QR
        /// WaitingBox limit.
        /// </summary>
        public void QueryState(object outtrade)
        {
            WeChatDataHelper re = new WeChatDataHelper();
            int state = 0;
            Thread.Sleep(5000);
            string codes = outtrade.ToString();
            OutTradeCode = codes;
            GoodsOrderReault result = new GoodsOrderReault();
            bool isLockTaken = false;
            try
            {
                // The ref flag tells the finally block whether the lock was really taken, so Exit
                // is called only when it was.
                Monitor.Enter(Wxlock, ref isLockTaken);
                while (this.NeedQuery && base.IsNeedQuery)
                {
                    try
                    {
                        string result1 = re.SendQueryOrderResult("", codes, this.Wechatpayurl, false, 20);
                        result = re.AnalyzeGoodsOreser(result1);

                        // Success needs Return_Code SUCCESS and the exact trade-state text
                        // compared here. The UI work then runs on the form thread: it marks the
                        // payment as WeChat, releases at once if AutoRelease is True, and resets
                        // the screen.
                        if (result.Return_Code == "SUCCESS" && result.Trade_State == "支付成功")
                        {
                            Action act = null;
                            this.Invoke(act = new Action(() =>
                            {
                                this.IsWxChatPay = true;
                                MessageBox.Show(string.Format("车牌号码:{0} 付款 {1} 元成功", lblCarNO_.Text.ToString(), lblCharge1_.Text));

                                if (AutoRelease == "True")
                                {
                                    ProcessOKFlag = true;
                                    devr.Park_recordout.remark = txtRemark.Text;
                                    devr.payment_method = 3;
                                    devr.OutTradNo = this.OutTradeCode;
                                    ctrl.NormalOut();
                                }
                                HttpService.Get(ScrennServerurl);
                            }));
                            break;
                        }
                    }
                    catch (Exception)
                    {

                    }

                    Thread.Sleep(3000);
                    if (state > 40)
                    {
                        HttpService.Get(ScrennServerurl);
                        MessageBox.Show(result.Trade_State, "二维码支付", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        break;
                    }
                    state++;

                }
            }
            finally
            {
                if (isLockTaken) Monitor.Exit(Wxlock);
            }
        }

        private void btnmotorcade_Click(object sender, EventArgs e)
        {
           
        }



        private void btncancelmotorcade_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each newline-separated line is split on tabs, and lines with at least three fields map
        /// field 1 to field 2, e.g. x&lt;TAB&gt;k&lt;TAB&gt;v adds k → v. Dictionary.Add throws if
        /// the key is already present.
        /// </summary>
        void GetScreenURl(string orgstring)
        {
            if (string.IsNullOrEmpty(orgstring)) return;
            string[] splist = orgstring.Split('\n');
            foreach (string item in splist)
            {
                string[] splist2 = item.Split('\t');
                if (splist2.Length > 2)
                {
                    this.ScreenUrlDic.Add(splist2[1], splist2[2]);
                }
            }
        }

        /// <summary>
        /// Does the same order and display steps as simpleButton21_Click, but is called directly
        /// with the amount in hundredths and without a WaitingBox. When the code is shown it sets
        /// IsNeedClearCode, polls with QueryState and returns, skipping the reset below. The other
        /// outcomes fall through to stop polling, and reset the screen only if IsNeedClearCode is
        /// still set.
        /// </summary>
        void DisplayOrCode(object totalfee)
        {
            int fee = Convert.ToInt32(totalfee);
            Product pro = new Product();
            pro.Body = "停车收费";
            pro.Goods_Tag = "停车收费";
            pro.Product_Id = "2569201";
            pro.Total_Fee = fee;
            pro.Trade_Type = "NATIVE";
            pro.Attch = "停车收费";
            pro.Out_TradeCode = GenerateOutTradeNo();
            code = pro.Out_TradeCode;

            WxPayData data = new WxPayData();
            data.SetValue("body", pro.Body);
            data.SetValue("attach", pro.Attch);
            data.SetValue("out_trade_no", pro.Out_TradeCode);
            data.SetValue("total_fee", pro.Total_Fee);
            data.SetValue("time_start", DateTime.Now.ToString("yyyyMMddHHmmss"));
            data.SetValue("time_expire", DateTime.Now.AddMinutes(10).ToString("yyyyMMddHHmmss"));
            data.SetValue("goods_tag", pro.Goods_Tag);
            data.SetValue("trade_type", pro.Trade_Type);
            data.SetValue("product_id", pro.Product_Id);
            data.ToXml();
            WeChatDataHelper re = new WeChatDataHelper();
            string result = re.SendWechatPlaceOrder(data.ToXml(), Wechatpayurl, false, 20);
            if (!string.IsNullOrEmpty(result) && !result.Contains("error"))
            {
                try
                {
                    if (HttpService.Get(this.ScrennServerurl + result) == "OK")
                    {
                        this.NeedQuery = true;
                        this.IsNeedClearCode = true;
                        this.QueryState(code);
                        return;
                    }
                    else
                    {
                        Action act = null;
                        this.Invoke(act = new Action(() =>
                        {
                            this.IsRunning = false;
                            this.IsNeedClearCode = false;
                            MessageBox.Show(this, "二维码显示失败", "扫码支付", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }));
                    }
                }
                catch (Exception ex)
                {
                    Action act = null;
                    this.Invoke(act = new Action(() =>
                    {
                        this.IsNeedClearCode = false;
                        this.IsRunning = false;
                        MessageBox.Show(this, "二维码显示失败 " + ex.Message, "扫码支付", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }));
                }
            }
            else
            {
                Action act = null;
                this.Invoke(act = new Action(() =>
                {
                    MessageBox.Show(this, result, "扫码支付", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }));
                this.IsNeedClearCode = false;
            }
            NeedQuery = false;
            try
            {
                if (IsNeedClearCode)
                {
                    HttpService.Get(this.ScrennServerurl);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "二维码显示刷新失败");
            }
        }

        private void panel81_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cboDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Key presses and key downs are left unhandled, so the combo box keeps its own key
            // processing.
            e.Handled = false;
        }

        private void cboDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }

    }


}
