/*
 * Names payment method code 0 only.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 支付方式（park_parking_meter.payment_method）
    /// </summary>
    public enum payment_method
    {
        noneed = 0,
    }
}
