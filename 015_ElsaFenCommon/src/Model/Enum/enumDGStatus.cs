using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// None is 255, not 0, so default(enumDGStatus) (0) matches no member rather than None.
    /// </summary>
    public enum enumDGStatus
    {
        None = 255,
        HaveCar=1,
        NoCar=2,
    }
}
