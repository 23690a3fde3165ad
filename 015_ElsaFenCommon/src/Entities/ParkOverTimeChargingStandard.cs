/*
 * Holds a named rule for a park with a list of ParkOverTimeChargingStandardEx rows. Each row
 * points back here, and assigning one side does not update the other.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 超期收费标准
    /// </summary>
    [Serializable]
    public class ParkOverTimeChargingStandard : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual park Park { get; set; }
        public virtual IList<ParkOverTimeChargingStandardEx> OverTimeExList { get; set; }
    }
}
