/*
 * Value object for a person's name and last name, with a combined Fullname that also serves as its
 * string form.
 */
using System;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 人员姓名（名、姓），作为Employee的组成部分保存在pers_person的name、last_name列
    /// </summary>
    [Serializable]
    public class EmployeeName
    {
        public EmployeeName()
        {
        }

        public EmployeeName(string name, string last_name)
        {
            this.name = name;
            this.last_name = last_name;
        }

        public virtual string name { get; set; }
        public virtual string last_name { get; set; }

        /// <summary>
        /// 全名：名在前，姓在后，中间无分隔
        /// </summary>
        public virtual string Fullname
        {
            // Treats null parts as empty, so the result is never null. For example, name "A" with
            // a null last_name gives "A", and two nulls give "".
            get { return (name ?? "") + (last_name ?? ""); }
        }

        public override string ToString()
        {
            return Fullname;
        }
    }
}
