using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// Values 5 and 6 are not assigned. FixCard is 7 and Other is 8, so a plain cast of 5 or 6
    /// yields an unnamed value.
    /// </summary>
    public enum enumChargingType
    {
        Normal = 1,
        WhthinFreeTime = 2,
        Free = 3,
        HasChargeEnough = 4,
        FixCard=7,
        Other = 8,
    }
}
