/*
 * Holds one row of an overtime rule for a single park_car_type: StatyTime, UnitTime, a double
 * Amount, the int IncludeStatyTime and a back reference to its ParkOverTimeChargingStandard. The
 * time fields are plain ints with no unit fixed by this class.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 超期收费标准（车类型）
    /// </summary>
    [Serializable]
    public class ParkOverTimeChargingStandardEx : BasicInfo
    {
        public virtual ParkOverTimeChargingStandard ParkOverTimeChargingStandard { get; set; }
        public virtual park_car_type ParkCarType { get; set; }
        public virtual int StatyTime { get; set; }
        public virtual int UnitTime { get; set; }
        public virtual double Amount { get; set; }
        public virtual int IncludeStatyTime { get; set; }
    }
}
