using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// Starts at 1, so 0 is no event type.
    /// </summary>
    public enum enumEventTypeTC
    {
        Normal =1,
        FixCard2TempCard=2,
        CardLost=3,
        OverTimeCharging=4,
        OpenByPerson=5,
        CancelOpenGate=6,
        MonthCardOverTime=7,
        VIPVistor=8,
        OneLotMultiyCar = 9,
        OptByPersonSystem=10,
    }
}
