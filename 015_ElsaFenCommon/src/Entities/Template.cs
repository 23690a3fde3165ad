/*
 * Holds template data for an Employee: an index, a number, the template content as a string and an
 * integer bio_type.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 生物模板
    /// </summary>
    [Serializable]
    public class Template : BasicInfo
    {
        public virtual Employee employee { get; set; }
        public virtual int template_no_index { get; set; }
        public virtual int template_no { get; set; }
        public virtual string template { get; set; }
        public virtual int bio_type { get; set; }
    }
}
