/*
 * Daily run timing; TimeInterval is 0 here, the default.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDayFrequency
    {
        TimeInterval = 0,
        AtFixedTime = 1,
    }
}
