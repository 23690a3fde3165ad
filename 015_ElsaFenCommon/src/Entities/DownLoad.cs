/*
 * Records one command for a device: device_id, app_name, command_type, content, sn, commit and
 * return times, and an integer return_value. return_time is a non-nullable DateTime, so it holds
 * DateTime.MinValue until set.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 下发任务
    /// </summary>
    [Serializable]
    public class DownLoad : BasicInfo
    {
        public virtual int device_id { get; set; }
        public virtual string app_name { get; set; }
        public virtual int command_type { get; set; }
        public virtual string content { get; set; }
        public virtual string sn { get; set; }
        public virtual DateTime commit_time { get; set; }
        public virtual DateTime return_time { get; set; }
        public virtual int return_value { get; set; }
    }
}
