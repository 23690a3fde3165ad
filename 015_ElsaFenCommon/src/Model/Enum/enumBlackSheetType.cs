/*
 * Two codes, each with two names: Stop equals Forever (1) and Temp equals Temporary (2), so either
 * name compares equal.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 黑名单类型（ParkBlackSheet.State）
    /// </summary>
    public enum enumBlackSheetType
    {
        Forever = 1,
        Stop = Forever,
        Temporary = 2,
        Temp = Temporary,
    }
}
