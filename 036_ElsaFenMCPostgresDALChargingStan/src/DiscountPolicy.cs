/*
 * Implements IDiscountPolicy only through the generic base class over the DiscountPolicy entity,
 * adding no members.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class DiscountPolicy : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.DiscountPolicy>,ElsaFen.MC.IDAL.IDiscountPolicy
    {
    }
}
