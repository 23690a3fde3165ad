/*
 * Holds a per-plate setting on a named channel with a start and end time and the ints s_count and
 * s_count_used; this class does not compare the two counts.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 车队放行设置
    /// </summary>
    [Serializable]
    public class Tsendcar : BasicInfo
    {
        public virtual string s_car_number { get; set; }
        public virtual string s_channel_name { get; set; }
        public virtual DateTime s_start_time { get; set; }
        public virtual DateTime s_end_time { get; set; }
        public virtual int s_count { get; set; }
        public virtual int s_count_used { get; set; }
    }
}
