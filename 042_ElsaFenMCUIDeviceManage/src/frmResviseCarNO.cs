/*
 * Lets an operator correct the plate number on one entry or exit record, then hands the corrected
 * record back to the RealTimeWatch monitor. The constructor picks the record type from the
 * direction flag, copies its plate into the text box and keeps its channel. The OK button
 * validates the plate first. Both the button and the closing handler write the text back into the
 * record and call processSetThread with the channel, the record, 3 and the card info. SetFlag
 * makes that hand-off happen at most once per form.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using BelviFen.UI.Base;
using DevExpress.XtraEditors;
using ElsaFen.MC.Controlor.DeviceManage;
using ElsaFen.MC.BLL.DeviceManage;
using Framework.Utility;
using ElsaFen.UI.ControlsHelp;

namespace ElsaFen.MC.UI.DeviceManage
{
    public partial class frmResviseCarNO : FrmBase
    {
        /// <summary>
        /// Plate read from the record at construction; the Load handler puts it back in the text
        /// box.
        /// </summary>
        private string _CarNO = "";
        private RealTimeWatch monitorCtrl;
        private ElsaFen.Common.Entities.park_recordin recordIn;
        private ElsaFen.Common.Entities.park_parking_meter recordOut;
        
        private bool _InFlag = true; // 默认进入
        /// <summary>
        /// Entry channel for an entry record, exit channel for an exit record.
        /// </summary>
        private int ChannelID=0;
        ElsaFen.Common.Entities.IssueManage cardInfo;
        /// <summary>
        /// Set after the first processSetThread call so the closing handler and the OK button
        /// cannot both send the record.
        /// </summary>
        bool SetFlag = false;
        #region 窗体初始化
        public frmResviseCarNO(RealTimeWatch RealTimeWatch, object rec,bool InFlag, ElsaFen.Common.Entities.IssueManage CardInfo)
        {
            InitializeComponent();
            formCloseVisable = false;
            this.monitorCtrl = RealTimeWatch;
            this.cardInfo = CardInfo;
            this.ShowInTaskbar = true;
            this.TopLevel = true;
            this._InFlag = InFlag;
            // True means rec must be a park_recordin; false means a park_parking_meter whose
            // Park_recordout holds the plate. Any other type fails the cast with
            // InvalidCastException.
            if (this._InFlag)
            {
                this.recordIn = (ElsaFen.Common.Entities.park_recordin)rec;
                this.txtCarNO.Text = recordIn.car_number;
                this._CarNO = recordIn.car_number;
                this.ChannelID = recordIn.channel_in_id;

                FormCaption = crm.GetString("ckb_RegisetCarnoIn.Text");
            }

            else {
                this.recordOut = (ElsaFen.Common.Entities.park_parking_meter)rec;
                this.txtCarNO.Text = recordOut.Park_recordout.car_number;
                this._CarNO = recordOut.Park_recordout.car_number;
                this.ChannelID = recordOut.Park_recordout.channel_out_id;
                FormCaption = crm.GetString("ckb_RegisetCarnoOut.Text");
            
            }
                
        }
        #endregion


        #region UI加载
        public void ReloadLanguage()
        {

        }
        private void frmOpenGateVisitTC_Load(object sender, EventArgs e)
        {
            this.txtCarNO.Text = _CarNO;
        }
        #endregion

        #region 事件
        private void frmOpenGateVisitTC_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, so the current text is written back even if it never passed
            // CheckCarNO.
            if (_InFlag)
                recordIn.car_number = txtCarNO.Text;
            else
            {
                // Exit records are also marked as corrected before the hand-off.
                recordOut.HasResiseCarNO = true;
                recordOut.Park_recordout.car_number = txtCarNO.Text;
            }

            if (!SetFlag)
            {
                if (_InFlag)
                {
                    monitorCtrl.processSetThread(ChannelID, recordIn, 3, cardInfo);
                }
                else {
                    monitorCtrl.processSetThread(ChannelID, recordOut, 3, cardInfo);
                }
                SetFlag = true;
            
            }
        
        }
  
        private void btnOK_Click(object sender, EventArgs e)
        {

            // An invalid plate keeps the form open so the operator can retry.
            if (!Framework.Utility.fun.CheckCarNO(this.txtCarNO.Text))
            {
                XtraMessageBoxHelper.Error(crm.GetString("ParkPlateErrorTryAgain"));
                return;
            }
            this.Close();
            if (_InFlag)
                recordIn.car_number = txtCarNO.Text;
            else {
                recordOut.HasResiseCarNO = true;
                recordOut.Park_recordout.car_number = txtCarNO.Text;
            }
            
            if (!SetFlag) {
                if (_InFlag)
                {
                    monitorCtrl.processSetThread(ChannelID, recordIn, 3, cardInfo);
                }
                else
                {
                    monitorCtrl.processSetThread(ChannelID, recordOut, 3, cardInfo);
                }
                SetFlag = true;
            }

        }
        #endregion
    }
}
