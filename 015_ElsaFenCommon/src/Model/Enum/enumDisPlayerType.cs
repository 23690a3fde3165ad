/*
 * Names display screen type code 5 only.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 显示屏类型（park_device.DisplayScreenType）
    /// </summary>
    public enum enumDisPlayerType
    {
        LED新三厂 = 5,
    }
}
