/*
 * Holds a discount policy with a name, a discount type, three deduction values (amount, hours,
 * percent) and a list of park_shop entries.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 优惠策略
    /// </summary>
    [Serializable]
    public class DiscountPolicy : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual int discount_type { get; set; }
        public virtual decimal deductible_amount { get; set; }
        public virtual int deductible_hours { get; set; }
        public virtual int deductible_percent { get; set; }
        public virtual IList<park_shop> ListPark_shop { get; set; }
        /// <summary>
        /// Gives a typed view over discount_type. Reading casts the stored int and writing stores
        /// the enum's int, so the two always agree. An int with no matching member reads back as an
        /// unnamed enum value rather than failing.
        /// </summary>
        public virtual enumDiscountType enumDiscountType { get { return (enumDiscountType)discount_type; } set { discount_type = (int)value; } }
    }
}
