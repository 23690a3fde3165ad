/*
 * Unit for a send interval: minute 1 or hour 2.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventSendRuleTimeIntervalUnitType
    {
        Minute = 1,
        Hour = 2,
    }
}
