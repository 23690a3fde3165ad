/*
 * Two exit display modes, with codes 1 and 2.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 出场显示内容方式（EnvironmentInfo.Sight）
    /// </summary>
    public enum enumCarShowType
    {
        欢迎再来 = 1,
        月卡车出场 = 2,
    }
}
