/*
 * Links one printed ticket number to a charge record id and holds references to a meter object, a
 * discount policy and a shop. All three references are created empty when the record is built, so
 * they are not null by default.
 */
using System;
using Framework.ModelBase;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 门店票据记录，用来记录停车场票据打印时的票据ID
    /// </summary>
    [Serializable]
    public class park_ticket_record : BasicInfo
    {
        /// <summary>
        /// Always reads the fixed text 删除 and ignores any assigned value; the empty setter keeps
        /// the property writable without storing anything.
        /// </summary>
        public string Delete
        {
            get
            {
                return "删除";
            }
            set { }
        }
        private park_parking_meter park_parking_meter = new park_parking_meter();
        private DiscountPolicy park_discount_strategy = new DiscountPolicy();
        /// <summary>
        /// park_shop does not create ticket records of its own, so building a new shop here cannot
        /// recurse back into this constructor.
        /// </summary>
        private park_shop park_shop = new park_shop();
        private int m_RecordMeterID;
        /// <summary>
        /// 计费记录ID,对应park_charge-record表中的recordID字段
        /// </summary>
        public virtual int RecordMeterID
        {
            get { return m_RecordMeterID; }
            set { m_RecordMeterID = value; }
        }
        private string m_TicketID;
        /// <summary>
        /// 票据ID，对应park_charge-record表中的TicketID字段
        /// </summary>
        public virtual string ticket_number
        {
            // The value is held in m_TicketID but exposed under the name ticket_number.
            get { return m_TicketID; }
            set { m_TicketID = value; }
        }

        public virtual park_parking_meter RecordCharge
        {
            get{return this.park_parking_meter;}
            set{this.park_parking_meter=value;}
        }

        public virtual DiscountPolicy DiscountPolicy
        {
            get{return park_discount_strategy;}
            set{park_discount_strategy=value;}
        }

        public virtual park_shop Park_shop
        {
            get{return this.park_shop;}
            set{this.park_shop=value;}
        }
    }
}
