/*
 * Holds one shop's name, address, phone and contact strings plus two collections, its discount
 * policies and its ticket records, as plain get/set properties over private fields. ToString gives
 * the shop name.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;

namespace ElsaFen.Common.Entities
{
    [Serializable]
    public class park_shop : BasicInfo
    {
        #region Model

        private string name_;
        private string address_;
        private string phone_;
        private string contact_;
        /// <summary>
        /// Neither list is created here, so both stay null until a caller assigns one, and code
        /// reading them must check for null first.
        /// </summary>
        private IList<DiscountPolicy> listParkPolicy_;
        #region 门店票据记录
        private IList<park_ticket_record> listPark_ticket_record;
        #endregion
        /// <summary>
        /// 门店名称
        /// </summary>
        public virtual string name
        {
            // Each property is virtual, so a derived type can override the accessors; the base
            // versions store and return the value unchanged.
            set { name_ = value; }
            get { return name_; }
        }
        /// <summary>
        /// 门店地址
        /// </summary>
        public virtual string address
        {
            set { address_ = value; }
            get { return address_; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public virtual string phone
        {
            set { phone_ = value; }
            get { return phone_; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public virtual string contact
        {
            set { contact_ = value; }
            get { return contact_; }
        }

        /// <summary>
        /// 停车场优惠策略
        /// </summary>
        public virtual IList<DiscountPolicy> ListParkPolicy
        {
            get { return listParkPolicy_; }
            set { listParkPolicy_ = value; }
        }
        #region 门店票据记录
        /// <summary>
        /// The setter replaces the whole list reference rather than copying items into an existing
        /// list.
        /// </summary>
        public virtual IList<park_ticket_record> ListPark_ticket_record { get => listPark_ticket_record; set => listPark_ticket_record = value; }
        #endregion

        #endregion Model

        /// <summary>
        /// Returns name as it stands, so a shop with no name set yields null rather than an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
