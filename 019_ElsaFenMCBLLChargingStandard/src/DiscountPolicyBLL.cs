/*
 * Business class for discount policy rows: it wires a factory-made DAL into the generic base
 * operation and adds no members of its own.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 优惠折扣策略，所有优惠折扣策略都在同一个表中，添加一个标志用于区分属于优惠券，商户
    /// </summary>
    public class DiscountPolicyBLL : BaseBIZ.BaseOperation<DiscountPolicy>
    {
        private IDiscountPolicy tempDal;

        public DiscountPolicyBLL()
        {
            tempDal = FactoryTC.CreateDiscountPolicy();
            // Assigning idal makes the inherited operations use this DAL.
            idal = tempDal;
        }
    }
}
