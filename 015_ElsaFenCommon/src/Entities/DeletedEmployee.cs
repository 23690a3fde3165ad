/*
 * Pairs an emp_pin string with an integer terminal_id; the pin is kept as text, not as an Employee
 * reference.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 待删除人员
    /// </summary>
    [Serializable]
    public class DeletedEmployee : BasicInfo
    {
        public virtual string emp_pin { get; set; }
        public virtual int terminal_id { get; set; }
    }
}
