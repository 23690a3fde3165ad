using System;
using System.Windows.Forms;

namespace CyriNex
{
    partial class UCMainView
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void cmbAbatementType_Click(object sender, EventArgs e)
        {
            try
            {
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        } 

        private void txtFreeCode_Click(object sender, EventArgs e)
        {
            try
            {
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void cbSail_CheckedChanged(object sender, EventArgs e)
        {
            StaticHelper.ConcealException(this);
            this.cmbSeller.Enabled = this.cbSail.Checked;
            this.cmbAbatementType.Enabled = this.cbSail.Checked;
            this.txtFreeCode.Enabled = this.cbSail.Checked;
            this.cmbSeller.SelectedIndex = -1;
            this.cmbAbatementType.SelectedIndex = -1;
            this.txtFreeCode.Text = string.Empty;
            double receivMoney =StaticHelper.m_CurOutPart.m_FullMoney;
            if (cmbAbatementType.SelectedIndex == -1)
            {
                this.lblOrderMoneyInfo.Text = StaticHelper.m_CurOutPart.m_FullMoney.ToString("0.00");
                this.lblReceivableMoneyInfo.Text = Convert.ToDouble(this.lblReceivableMoneyInfo.Tag).ToString("0.00");
                this.lblAbatementMoneyInfo.Text = (StaticHelper.m_CurOutPart.m_FullMoney - Convert.ToDouble(this.lblReceivableMoneyInfo.Tag)).ToString("0.00");

            }
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            AllWebSocketFunctions.sdfsdf();
        }

        public void changeWeixinPayImg(bool isView)
        {
            this.picWeixinPay.Visible = isView;
        }

        private void picWeixinPay_Click(object sender, EventArgs e)
        {
            this.lblCarNum.Focus();
            this.VerificationWeixinPay();
        }

        public void VerificationWeixinPay()
        {
            try
            {
                //出口车辆
                if (StaticHelper.m_CurOutPart == null || !btnSure.Enabled)
                {
                    return;
                }
                NoteOperation.WriteNote("操作", "检测是否已微信支付", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "检测是否已微信支付:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                if (StaticHelper.m_Watchhouse.m_WeChatPay == 1)
                {
                    SendWeixinJSon m_SendWeixinJSon = new SendWeixinJSon();
                    m_SendWeixinJSon.carNumber = StaticHelper.m_CurOutPart.m_Car.m_CarNo;
                    m_SendWeixinJSon.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;
                    AllWebSocketFunctions.IsWechatPay_JSon(m_SendWeixinJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "进入选择未出场车辆页面：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("进入选择未出场车辆页面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
