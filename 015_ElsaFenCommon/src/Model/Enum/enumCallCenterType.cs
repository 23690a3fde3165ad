/*
 * Two settlement codes: 0 for Blank and 1 for UPcharge.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 中央收费的结算方式（park_parking_meter.payment_method）
    /// </summary>
    public enum enumCallCenterType
    {
        Blank = 0,
        UPcharge = 1,
    }
}
