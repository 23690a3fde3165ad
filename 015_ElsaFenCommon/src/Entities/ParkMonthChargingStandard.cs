/*
 * Holds a monthly charging rule with a park_car_type, a double Amount and two plain ints, TimeUnit
 * and ChargeType, which this class neither maps to an enum nor checks against a range.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 月租车收费标准
    /// </summary>
    [Serializable]
    public class ParkMonthChargingStandard : BasicInfo
    {
        public virtual string Name { get; set; }
        public virtual park_car_type ParkCarType { get; set; }
        public virtual double Amount { get; set; }
        public virtual int TimeUnit { get; set; }
        public virtual int ChargeType { get; set; }
    }
}
