/*
 * Charging standard choice; None is 0, the default value.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumChargingStandard
    {
        None = 0,
        Normal = 1,
        OverTime = 2,
    }
}
