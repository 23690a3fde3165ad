/*
 * Full or not for a device; UnKnown is the zero default.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceFullStatus
    {
        UnKnown = 0,
        Full = 1,
        NotFull = 2,
    }
}
