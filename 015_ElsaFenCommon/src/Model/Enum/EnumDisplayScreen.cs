/*
 * Names a single display screen type code, 6.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 显示屏类型（park_device.DisplayScreenType）
    /// </summary>
    public enum EnumDisplayScreen
    {
        异显大屏295气死箱 = 6,
    }
}
