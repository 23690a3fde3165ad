/*
 * Device scope choices 1 to 3 relative to the current workstation.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumIncludingDeviceType
    {
        All=1,
        BelongToCurrentWorkStation=2,
        NotBelongToCurrengWorkStation=3,
    }
}
