/*
 * Detector states; None is 255, so the zero default matches no member.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDGStatus
    {
        None = 255,
        HaveCar=1,
        NoCar=2,
        // 调用方使用的成员
        Normal = 5,
        NotNormal = 6,
        Open = 3,
        Closed = 4,
        enumHaveCar = HaveCar,
        /// <summary>
        /// These three failure aliases all equal None.
        /// </summary>
        DGStatus_Fail = None,
        ENUM_DGSTATUS_UNEXIST = None,
        enuDGUnKnown = None,
        CLOSE = Closed,
        OPEN = Open,
    }
}
