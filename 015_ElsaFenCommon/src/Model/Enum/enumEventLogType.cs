/*
 * Log origin: System is 1 and User is 2, with no zero.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventLogType
    {
        System = 1,
        User = 2,
    }
}
