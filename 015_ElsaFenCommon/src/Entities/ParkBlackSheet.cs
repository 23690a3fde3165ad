/*
 * Holds a plate entry with a time window, a remark and an integer State, which enumState exposes
 * as enumBlackSheetType.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 黑名单
    /// </summary>
    [Serializable]
    public class ParkBlackSheet : BasicInfo
    {
        public virtual string CarNO { get; set; }
        public virtual DateTime StartTime { get; set; }
        public virtual DateTime EndTime { get; set; }
        public virtual int State { get; set; }
        public virtual string remark { get; set; }
        /// <summary>
        /// Casts in both directions on every access, so State and enumState never disagree; values
        /// outside the enum are kept as they are.
        /// </summary>
        public virtual enumBlackSheetType enumState { get { return (enumBlackSheetType)State; } set { State = (int)value; } }
    }
}
