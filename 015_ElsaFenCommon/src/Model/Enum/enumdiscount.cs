/*
 * Names three coupon type codes: 3, 8 and 9.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 云平台优惠券类型（PPyunDisCount.pptype）
    /// </summary>
    public enum enumdiscount
    {
        全免 = 3,
        八折 = 8,
        五折 = 9,
    }
}
