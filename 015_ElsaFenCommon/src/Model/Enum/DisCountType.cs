/*
 * Names three coupon type codes, 2, 6 and 7; other codes have no member.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 云平台优惠券类型（PPyunDisCount.pptype）
    /// </summary>
    public enum DisCountType
    {
        chargeTime = 2,
        exitTicket = 6,
        weekRuleTicket = 7,
    }
}
