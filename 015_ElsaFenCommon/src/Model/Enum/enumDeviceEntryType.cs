using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// NoValid is 0, so an unset entry type reads as NoValid.
    /// </summary>
    public enum enumDeviceEntryType
    {
        NoValid = 0,
        BigIn = 1,
        BigOut = 2,
        SmallIn = 3,
        SmallOut = 4,
        ZYSFDingDian=5,
        ZYSFOut=6,
    }
}
