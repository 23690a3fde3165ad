/*
 * Holds an authorization of one park_car_number under a park_car_type, with start and end times,
 * debt and money amounts, a list of park_device_area entries, and validity and status enums.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 车辆授权（发行）
    /// </summary>
    [Serializable]
    public class IssueManage : BasicInfo
    {
        public virtual park_car_number ParkCarNO { get; set; }
        public virtual park_car_type park_car_type { get; set; }
        /// <summary>
        /// Set to the local DateTime.Now at construction, so a new object carries its creation
        /// moment until overwritten.
        /// </summary>
        public virtual DateTime register_time { get; set; } = DateTime.Now;
        public virtual DateTime strat_time { get; set; }
        public virtual DateTime end_time { get; set; }
        public virtual decimal debt { get; set; }
        public virtual IList<park_device_area> park_device_areaList { get; set; }
        public virtual enumCardInOutValid InOutValid { get; set; }
        public virtual enumCardPropertyValid PropertyValid { get; set; }
        public virtual decimal Money { get; set; }
        /// <summary>
        /// A new instance starts as enumCardStatus.Normal.
        /// </summary>
        public virtual enumCardStatus enumStatus { get; set; } = enumCardStatus.Normal;
    }
}
