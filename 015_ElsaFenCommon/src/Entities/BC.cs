/*
 * Holds a name with a BeginDate and EndDate on top of BasicInfo; nothing here checks that
 * BeginDate comes before EndDate.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 班次
    /// </summary>
    [Serializable]
    public class BC : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual DateTime BeginDate { get; set; }
        public virtual DateTime EndDate { get; set; }
    }
}
