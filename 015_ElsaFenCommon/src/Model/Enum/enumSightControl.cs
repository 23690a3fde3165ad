/*
 * Two exit welcome modes, with codes 1 and 2.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 出场显示屏欢迎语方式（EnvironmentInfo.Sight）
    /// </summary>
    public enum enumSightControl
    {
        VISIBLE = 1,
        DEBLOCKING = 2,
    }
}
