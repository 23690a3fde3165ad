/*
 * Holds one staff shift record, with its record number, handover number, login and clock-in and
 * clock-out times, and the fee and ticket data linked to the shift. All values sit in private
 * fields behind plain get/set properties. The only logic is in m_FeeChargingManager, which creates
 * its object on first read so callers get an instance rather than null.
 */
using System;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// 工作班次信息 
    /// </summary>
    [Serializable]
    public class WorkMessageVO
    {
        //记录单号
        private string noteNum = "";
        //登陆时间 
        private DateTime loginTime = DateTime.MinValue;
        //上班打卡时间
        private DateTime clockInTime = DateTime.MinValue;
        //下班打卡时间
        private DateTime clockOutTime = DateTime.MinValue;
        //收费票据管理
        private FeeChargingManagerVO feeChargingManager;
        /// <summary>
        /// 交接班记录单号
        /// </summary>
        private string curWorkNum = "";

        public string m_NoteNum
        {
            get
            {
                return noteNum;
            }
            set
            {
                noteNum = value;
            }
        }
        public DateTime m_LoginTime
        {
            get
            {
                return loginTime;
            }
            set
            {
                loginTime = value;
            }
        }
        public DateTime m_ClockInTime
        {
            get
            {
                return clockInTime;
            }
            set
            {
                clockInTime = value;
            }
        }
        public DateTime m_ClockOutTime
        {
            get
            {
                return clockOutTime;
            }
            set
            {
                clockOutTime = value;
            }
        }
        public string m_CurWorkNum
        {
            get
            {
                return curWorkNum;
            }
            set
            {
                curWorkNum = value;
            }
        }
        /// <summary>
        /// 收费票据管理
        /// </summary>
        public FeeChargingManagerVO m_FeeChargingManager
        {
            get
            {
                // The object is created on first read rather than in a constructor, so each
                // WorkMessageVO gets its own instance only when it is used.
                if (feeChargingManager == null)
                {
                    feeChargingManager = new FeeChargingManagerVO();
                }
                return feeChargingManager;
            }
            set
            {
                // Assigning null is allowed; the next read then replaces it with a new, empty
                // FeeChargingManagerVO.
                feeChargingManager = value;
            }
        }
    }
}
