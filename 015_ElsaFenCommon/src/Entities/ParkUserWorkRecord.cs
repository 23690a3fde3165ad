/*
 * Holds one work period for a user: user id and name, workstation name, pavilio_id, shift
 * definition name and id, start and end dates, a remark and an integer handover_state. Names and
 * ids sit side by side as copied values, not as entity references.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 上下班记录
    /// </summary>
    [Serializable]
    public class ParkUserWorkRecord : BasicInfo
    {
        public virtual int UserID { get; set; }
        public virtual string UserName { get; set; }
        public virtual string WorkStationName { get; set; }
        public virtual int pavilio_id { get; set; }
        public virtual string shift_definition_name { get; set; }
        public virtual int shift_definition_id { get; set; }
        public virtual DateTime StartDate { get; set; }
        public virtual DateTime EndDate { get; set; }
        public virtual string Remark { get; set; }
        public virtual int handover_state { get; set; }
    }
}
