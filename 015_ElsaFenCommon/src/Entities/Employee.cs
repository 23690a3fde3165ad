/*
 * Holds a person record with identification and contact fields, an EmployeeName component, a
 * Department reference and the list of park_car_number rows linked to the person. strCarNO
 * flattens that list into one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Framework.ModelBase;
using Framework.Global.Enviroment;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 人员
    /// </summary>
    [Serializable]
    public class Employee : BasicInfo
    {
        [Reportable]
        public virtual string pin { get; set; }
        public virtual EmployeeName name { get; set; }
        public virtual string gender { get; set; }
        [Reportable]
        public virtual string ssn { get; set; }
        [Reportable]
        public virtual DateTime birthday { get; set; }
        [Reportable]
        public virtual string email { get; set; }
        [Reportable]
        public virtual string mobile_phone { get; set; }
        public virtual string person_pwd { get; set; }
        public virtual int person_type { get; set; }
        public virtual string photo_path { get; set; }
        public virtual string is_from { get; set; }
        public virtual string F_ID { get; set; }
        public virtual long middleware_id { get; set; }
        public virtual Department department { get; set; }
        public virtual string create_operator { get; set; }
        public virtual DateTime create_time { get; set; }
        public virtual IList<park_car_number> CarNOList { get; set; }
        /// <summary>
        /// Recomputed on every read by joining each car_number with commas; for example, plates
        /// "A1" and "B2" give "A1,B2". An empty list gives "", and a null CarNOList makes Select
        /// throw ArgumentNullException.
        /// </summary>
        public virtual string strCarNO => string.Join(",", CarNOList.Select(c => c.car_number));
        public Employee() { }
        /// <summary>
        /// The parameterless constructor leaves name null; this one builds the EmployeeName with
        /// firstName as name and lastName as last_name.
        /// </summary>
        public Employee(string firstName, string lastName) { name = new EmployeeName(firstName, lastName); }
    }
}
