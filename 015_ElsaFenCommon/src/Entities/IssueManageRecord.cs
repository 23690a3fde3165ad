/*
 * Holds a log entry for an authorization operation. It stores the operator, time, car number id
 * and text, card number, person id and name, an integer operate_type, the debt and the validity
 * period. These are plain values, not references to park_car_number, Employee or IssueManage, so
 * the entry does not follow later changes to those objects.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 发行操作记录
    /// </summary>
    [Serializable]
    public class IssueManageRecord : BasicInfo
    {
        public virtual string create_operator { get; set; }
        public virtual DateTime create_time { get; set; }
        public virtual int car_number_id { get; set; }
        public virtual string car_number { get; set; }
        public virtual string card_number { get; set; }
        public virtual int person_id { get; set; }
        public virtual string person_name { get; set; }
        public virtual int operate_type { get; set; }
        public virtual decimal debt { get; set; }
        public virtual DateTime start_time { get; set; }
        public virtual DateTime end_time { get; set; }
    }
}
