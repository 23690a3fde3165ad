/*
 * Four entry welcome modes, numbered 1 to 4.
 */
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// 入场显示屏欢迎语方式（EnvironmentInfo.Sight）
    /// </summary>
    public enum enumSight
    {
        MonthCar = 1,
        TempCar = 2,
        Visitor = 3,
        InPark = 4,
    }
}
