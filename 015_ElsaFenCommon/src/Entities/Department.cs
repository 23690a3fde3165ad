/*
 * Holds a department row with code, name, sort, status and timestamps. parent_id links to the
 * parent by integer id rather than by object reference, so walking the hierarchy needs a lookup by
 * id.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 部门
    /// </summary>
    [Serializable]
    public class Department : BasicInfo
    {
        public virtual string code { get; set; }
        public virtual string name { get; set; }
        public virtual int parent_id { get; set; }
        public virtual int sort { get; set; }
        public virtual int status { get; set; }
        public virtual DateTime create_time { get; set; }
        public virtual DateTime update_time { get; set; }
    }
}
