/*
 * Business layer over the deleted-employee data object: it reads all records or those of one
 * terminal, adds and removes records in batches, and deletes records of a terminal, optionally
 * narrowed to a list of PINs. Each instance gets its own data object from FactoryTC, and every
 * method goes through it. The batch methods turn any exception into false or 0, while the PIN and
 * terminal deletes and the queries let exceptions reach the caller.
 */
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.BLL.HR
{
    public class DeletedEmployeeBLL
    {
        /// <summary>
        /// Created once per BLL instance when the field initializer runs; all methods below share
        /// this one data object.
        /// </summary>
        IDeletedEmployee deletedEmployeeDAL = FactoryTC.CreateDeletedEmployee();

        public List<DeletedEmployee> GetAll()
        {  
            return new List<DeletedEmployee> (this.deletedEmployeeDAL.FindAll());
        }

        public bool BatchCreateNeedDeletedEmployee(List<NeedDeletedZoneEmployee> list)
        {
            List<object> deletedEmployeeList = new List<object>();
            List<Terminal> terminalList = new List<Terminal>();
            int zoneId = -1;
            foreach (NeedDeletedZoneEmployee needDeletedZoneEmployee in list)
            {
                if (zoneId != needDeletedZoneEmployee.zone_id)
                {
                    zoneId = needDeletedZoneEmployee.zone_id;
                }
                foreach (Terminal t in terminalList)
                {
                }
            }

            return this.BatchCreateDeletedEmployee(deletedEmployeeList);
        }

        /// <summary>
        /// Passes the list straight to the data layer and returns its result; any exception is
        /// caught and reported as false, so a caller cannot tell a thrown error from a false
        /// result.
        /// </summary>
        public bool BatchCreateDeletedEmployee(List<object> deletedEmployeeList)
        {
            try
            {
                bool result = this.deletedEmployeeDAL.BatchAddEntity(deletedEmployeeList);
                
                return result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's count, or 0 when it throws, the same value as a batch that
        /// removed nothing.
        /// </summary>
        public int BatchDeleteDeletedEmployee(List<object> deletedEmployeeList)
        {
            try
            {

                int result = this.deletedEmployeeDAL.BatchDeleteEntity(deletedEmployeeList);
                
                return result;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// pins is a comma-separated list; each entry becomes its own named parameter rather than
        /// part of the SQL text, and only rows of the given terminal are deleted.
        /// </summary>
        public int DeleteDeletedEmployee(string pins, int terminal_id)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            string pinParams = ToParameterList(pins, "emp_pin", ht);
            string hql = string.Format(" delete from hr_delete_employee where emp_pin in ({0}) and terminal_id=:terminal_id ", pinParams);
            ht.Add("terminal_id", terminal_id);
            return deletedEmployeeDAL.CreateSQLQuery(hql, ht);
        }

        /// <summary>
        /// Splits values on commas, trims spaces and single quotes from each part, stores it in ht
        /// under prefix plus its position, and returns the matching placeholders. For values "'A1',
        /// B2" and prefix emp_pin it adds emp_pin0=A1 and emp_pin1=B2 and returns
        /// ":emp_pin0,:emp_pin1". Null or empty input adds nothing and returns an empty string;
        /// repeated values still get distinct keys, so Hashtable.Add never sees the same name
        /// twice.
        /// </summary>
        private static string ToParameterList(string values, string prefix, System.Collections.Hashtable ht)
        {
            List<string> names = new List<string>();
            if (!string.IsNullOrEmpty(values))
            {
                foreach (string part in values.Split(','))
                {
                    string value = part.Trim().Trim('\'');
                    string name = prefix + names.Count;
                    ht.Add(name, value);
                    names.Add(":" + name);
                }
            }
            return string.Join(",", names);
        }

        public int DeleteDeletedEmployee(int terminal_id)
        {
            string hql = " delete from hr_delete_employee where terminal_id=:terminal_id ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("terminal_id", terminal_id);
            return deletedEmployeeDAL.CreateSQLQuery(hql, ht);
        }

        /// <summary>
        /// Queries the DeletedEmployee entity in HQL, not the hr_delete_employee table named by the
        /// SQL deletes, and copies the results into a new list.
        /// </summary>
        public List<DeletedEmployee> GetDeletedEmployeeByTermina(int terminal_id)
        {
            string hql = " from DeletedEmployee d where d.terminal_id=:terminal_id ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("terminal_id", terminal_id);
            return new List<DeletedEmployee> (this.deletedEmployeeDAL.GetEntities(hql, ht));
        }
    }

    /// <summary>
    /// Input row for BatchCreateNeedDeletedEmployee, pairing an employee PIN with a zone id.
    /// </summary>
    public class NeedDeletedZoneEmployee
    {
        string empPin;
        int zoneId;

        public string emp_pin { get => empPin; set => empPin = value; }
        public int zone_id { get => zoneId; set => zoneId = value; }
    }
}
