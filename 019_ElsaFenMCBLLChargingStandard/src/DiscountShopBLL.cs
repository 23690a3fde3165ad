/*
 * Business class for discount shop rows: it only wires a factory-made DAL into the generic base
 * operation.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 处理优惠商家，包含优惠商家所在的停车场信息
    /// </summary>
    public class DiscountShopBLL : BaseBIZ.BaseOperation<park_shop>
    {
        private IDiscountShop tempDal;

        public DiscountShopBLL()
        {
            tempDal = FactoryTC.CreateDiscountShop();
            // The base operations work through idal, so it is set here.
            idal = tempDal;
        }
    }
}
