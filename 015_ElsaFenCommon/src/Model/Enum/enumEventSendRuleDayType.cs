/*
 * Day rule for sending events: weekly 1 or monthly 2.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventSendRuleDayType
    {
        Week = 1,
        Month = 2,
    }
}
