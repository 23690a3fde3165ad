/*
 * Holds only a name beyond BasicInfo; ParkTempChargingStandard and ParkOverTimeChargingStandard
 * reference it.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 停车场
    /// </summary>
    [Serializable]
    public class park : BasicInfo
    {
        public virtual string name { get; set; }
    }
}
