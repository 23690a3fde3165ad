/*
 * Holds one period of a ParkTempChargingStandard: its Seq, StartTime and EndTime, the values
 * PerStand, UnitTime, UnitTimeAll, PeriodMoneySum, FirstChargeMiniute, FirstChargeMoney and
 * PayPerOnce, and a set of lower-case rule fields kept as plain ints plus the chargerule string.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 临时车收费标准（时段）
    /// </summary>
    [Serializable]
    public class ParkTempChargingStandardEx : BasicInfo
    {
        public virtual ParkTempChargingStandard ParkTempChargingStandard { get; set; }
        /// <summary>
        /// Seq is a plain int; nothing here sorts the owning lists by it or checks that StartTime
        /// comes before EndTime.
        /// </summary>
        public virtual int Seq { get; set; }
        public virtual DateTime StartTime { get; set; }
        public virtual DateTime EndTime { get; set; }
        public virtual double PerStand { get; set; }
        public virtual int UnitTime { get; set; }
        public virtual int UnitTimeAll { get; set; }
        public virtual double PeriodMoneySum { get; set; }
        public virtual int FirstChargeMiniute { get; set; }
        public virtual double FirstChargeMoney { get; set; }
        public virtual int PayPerOnce { get; set; }
        public virtual int chargetype { get; set; }
        public virtual int chargemode { get; set; }
        public virtual string chargerule { get; set; }
        public virtual int firsttime { get; set; }
        public virtual int firsttimeunit { get; set; }
        public virtual int lefttime { get; set; }
        public virtual int lefttimeunit { get; set; }
        public virtual int minunit { get; set; }
        public virtual int timetype { get; set; }
        public virtual int totaltime { get; set; }
    }
}
