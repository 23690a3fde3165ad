/*
 * Hour rule codes; TimeInterval is 2 here but 0 in enumDayFrequency.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventSendRuleHourType
    {
        AtFixedTime = 1,
        TimeInterval = 2,
    }
}
