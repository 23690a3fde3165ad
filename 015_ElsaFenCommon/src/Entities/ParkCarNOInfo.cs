/*
 * Holds a per-plate record with CarNo, areaid, an out time, a period time and a charge fee.
 * PeriodTime and ChargeFee each have a Bak twin of the same type, and this class never copies
 * between a value and its twin.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 车辆当日收费累计
    /// </summary>
    [Serializable]
    public class ParkCarNOInfo : BasicInfo
    {
        public virtual string CarNo { get; set; }
        public virtual int areaid { get; set; }
        public virtual DateTime OutTime { get; set; }
        public virtual DateTime PeriodTime { get; set; }
        public virtual DateTime PeriodTimeBak { get; set; }
        public virtual double ChargeFee { get; set; }
        public virtual double ChargeFeeBak { get; set; }
    }
}
