/*
 * Holds one stored parking record (car, creation, entry and exit times, images and devices, total
 * and discount amounts, rolling-charge text, event type, payment form and way, operator, in/out
 * flag, remark and watchhouse name). It also holds the criteria object used to search such
 * records. The actual paid amount is derived on each read rather than stored.
 */
using System;

namespace Model
{
    [Serializable]
    public class ParkNoteVO
    {
        /**
         * ID
         */
        public int m_ID = 0;

        /**
         * 车辆对象
         */
        public CarVO m_Car = null;

        /**
         * 记录生成时间
         */
        public DateTime m_CreateTime = DateTime.MinValue;

        /**
         * 入场时间
         */
        public DateTime m_InTime = DateTime.MinValue;

        /**
         * 入场图片
         */
        public string m_InImage = "";

        /**
         * 入场设备
         */
        public LoginDeviceVO m_InDevice { get; set; }
        /**
         * 出场时间
         */
        public DateTime m_OutTime = DateTime.MinValue;

        /**
         * 出场设备
         */
        public LoginDeviceVO m_OutDevice = null;

        /**
         * 出场图片
         */
        public string m_OutImage = "";

        /**
         * 总费用
         */
        public double m_FullMoney = 0;

        /**
         * 优惠费用
         */
        public double m_DiscountsMoney = 0;

        /// <summary>
        /// Computed as total minus discount on each read: 20.0 total with 5.0 discount gives 15.0.
        /// There is no lower bound, so a 25.0 discount on 20.0 gives -5.0. The private setter does
        /// nothing, so any assignment is discarded and the value always follows the two amounts.
        /// </summary>
        public double m_PracticalMoney
        {
            get { return m_FullMoney - m_DiscountsMoney; }
            private set { }
        }

        /**
         * 滚动收费
         */
        public string m_rollSell = "";

        /**
         * 收费类型
         */
        public String m_EventType = "";

        /**
         * 收费形式(C现金，R充值卡,W微信)
         */
        public string m_MoneyType = "";

        /**
         * 纳费方式(0表示现金，1表示充值卡)
         */
        public string m_MoneyWay = "";

        /**
         * 操作员
         */
        private ManagerVO manager = null;

        public ManagerVO m_Manager
        {
            get {
                // Creates a default ManagerVO when none is set, so reading after assigning null
                // returns a new empty operator rather than null.
                if (manager == null)
                {
                    manager = new ManagerVO();
                }
                return manager;
            }
            set { this.manager = value; }
        }

        /**
         * 是否出入场记录
         */
        private Boolean InOrOutNote = false;

        public Boolean m_InOrOutNote
        {
            get { return InOrOutNote; }
            set { this.InOrOutNote = value; }
        }

        /**
         * 备注
         */
        public string m_Desc = "";

        /**
         * 仓库名
         */
        public string m_WatchhouseName = "";

    }

    /// <summary>
    /// 收费记录搜索用VO
    /// </summary>
    [Serializable]
    public class ParkNoteSearchVO
    {
        /**
         *出入 0出场 1入场
         */
        public Int32 m_InOut = 0;

        /**
         * 类型0 临时车1 月租车
         */
        public Int32 m_CarType = 0;

        /**
         * 起始时间
         */
        public DateTime m_BeginTime = DateTime.MinValue;

        /**
         * 截止时间
         */
        public DateTime m_EndTime = DateTime.MinValue;

        /**
         * 查询类型 -1 全部  0：固定车 1：现金 2：手动 3：放异常
         */
        public int m_ChargeType = 0;

        /**
         * 操作员ID -1 全部
         */
        public int m_ManagerID = 0;
        /**
        * 车辆号牌 为null检索非车牌条家xx 以**查询
        */
        public String m_CarNum = "";
        /*
         * 是否为现场记录 默认true 录入时生成收费记录
         */
        public bool m_IsSpot = true;
    }
}
