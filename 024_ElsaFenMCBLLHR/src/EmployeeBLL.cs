/*
 * Business layer for employees that builds HQL and raw SQL text, passes it to the employee and
 * car-number data objects from FactoryTC, and turns the results into Employee lists, ErrorCode
 * values, counts or DataTables. The projection queries return object arrays, and each column
 * position is mapped back onto an Employee field by index, so a select list and its mapping must
 * change together. Updates and batch deletes remove dependent car-number, authorization and
 * template rows before touching the person row. Two helpers at the end reduce comma-separated id
 * strings to integers and double single quotes in text placed inside SQL literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using ErrorCode = Framework.Global.Enviroment.ErrorCode;

namespace ElsaFen.MC.BLL.HR
{
    public class EmployeeBLL
    {
        #region member

        /// <summary>
        /// Data object for Employee entities; besides entity reads and writes it also runs the raw
        /// SQL deletes and updates here, including those on other tables.
        /// </summary>
        IEmployee employeeDAL = FactoryTC.CreateEmployee();
        /// <summary>
        /// Data object for park_car_number rows, used by UpdateEmployee to prune car numbers and by
        /// the car-number lookups.
        /// </summary>
        IParkCarNumber carNODal = FactoryTC.CreateParkCarNumber();
        /// <summary>
        /// Generic data access used only by GetSelectedEmploye to run its SQL.
        /// </summary>
        private Framework.DBAccess.BaseDAL<Employee> userData = new Framework.DBAccess.BaseDAL<Employee>();

        #endregion


        #region business

        /// <summary>
        /// filter is appended verbatim after the from clause, so it must be a complete clause such
        /// as a where condition; the empty default returns every employee ordered by id.
        /// </summary>
        public List<Employee> GetMainFields(string filter = "")
        {
            // The column order here fixes the emp[0]..emp[12] indices read below, with department
            // id and name in slots 10 and 11.
            string hql = string.Format(" select e.id,e.pin,e.name,e.birthday,e.ssn, e.person_pwd,e.photo_path,e.email,e.mobile_phone,e.is_from,e.department.id,e.department.name,e.F_ID from Employee e {0}",
                 filter);
            hql += " order by e.id ";
            List<Employee> employeeList = new List<Employee>();
            var empList = new List<object[]>(employeeDAL.GetMainFields(hql, null));

            empList.ForEach(emp =>
            {
                // Nulls map to defaults: a missing birthday becomes 1970-01-01, a missing F_ID
                // becomes an empty string, and a null department id leaves department null without
                // reading slot 11. id, pin and name have no null check, so those columns must hold
                // values.
                employeeList.Add(new Employee()
                {
                    id = (int)emp[0],
                    pin = emp[1].ToString(),
                    name = (EmployeeName)emp[2],
                    birthday = emp[3] == null ? new DateTime(1970, 1, 1) : (DateTime)emp[3],
                    ssn = emp[4] == null ? null : emp[4].ToString(),
                    person_pwd = emp[5] == null ? null : emp[5].ToString(),
                    photo_path = emp[6] == null ? null : emp[6].ToString(),
                    email = emp[7] == null ? null : emp[7].ToString(),
                    mobile_phone = emp[8] == null ? null : emp[8].ToString(),
                    is_from = emp[9] == null ? null : emp[9].ToString(),
                    department = emp[10] == null ? null : new Department() { id = (int)emp[10], name = emp[11].ToString() },
                    F_ID = emp[12] == null ? "" : emp[12].ToString()
                });
            });

            empList.Clear();
            return employeeList;

        }
        /// <summary>
        /// Lighter projection for tree views: only id, pin, name, department id, person_type, ssn
        /// and F_ID are filled, and department carries just its id.
        /// </summary>
        public List<Employee> GetEmployeeForTree(string filter = "")
        {
            string hql = string.Format(" select e.id,e.pin,e.name,e.department.id,e.person_type,e.ssn,e.F_ID from Employee e {0}",
                 filter);
            hql += " order by e.id ";
            List<Employee> employeeList = new List<Employee>();
            var empList = new List<object[]>(employeeDAL.GetMainFields(hql, null));

            empList.ForEach(emp =>
            {
                // The (string) casts keep a null pin or ssn as null, while the (int) unbox on
                // person_type requires a non-null value.
                employeeList.Add(new Employee()
                {
                    id = (int)emp[0],
                    pin = (string)emp[1],
                    name = (EmployeeName)emp[2],
                    department = emp[3] == null ? null : new Department() { id = (int)emp[3]},
                    person_type = (int)emp[4],
                    ssn = (string)emp[5],
                    F_ID = emp[6] == null ? "" : emp[6].ToString()
                });
            });
            empList.Clear();
            return employeeList;

        }

        /// <summary>
        /// Loads full Employee entities ordered by id, with no filter.
        /// </summary>
        public List<Employee> GetAllEmployee()
        {
            string hql = " from Employee e order by e.id ";
            return employeeDAL.GetEntities(hql, null).ToList();
        }

        /// <summary>
        /// 创建员工操作
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public ErrorCode CreateEmployee(Employee employee, bool needpush = true)
        {
            try
            {
                // Create returns the new key; a null key maps to FMT_ERR, and any exception is
                // also returned as FMT_ERR without being logged.
                object newID = employeeDAL.Create(employee);
                ErrorCode err = newID != null ? ErrorCode.FMT_OK : ErrorCode.FMT_ERR; //操作成功
                return err;
            }
            catch
            {
                return ErrorCode.FMT_ERR;
            }

        }

        /// <summary>
        /// 批量创建员工
        /// </summary>
        /// <param name="employeeList"></param>
        /// <returns></returns>
        public bool BatchCreateEmployee(List<object> employeeList)
        {
            try
            {
                // The DAL's own success flag is returned, and an exception becomes false.
                bool isSuccess = employeeDAL.BatchAddEntity(employeeList);
                return isSuccess;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 对现有员工信息修改操作
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public ErrorCode UpdateEmployee(Employee employee, bool needpush = true)
        {
            try
            {
                // An id not found in the database returns FMT_ERR_404 before any car-number rows
                // are removed.
                if (GetEmployeeByID(employee.id) == null)
                {
                    return ErrorCode.FMT_ERR_404; //数据库操作植被无效
                }

                // Car numbers are synced here by deletion only: this person's rows whose id is
                // absent from CarNOList are deleted, and a null or empty list deletes every car
                // number of the person.
                if (employee.CarNOList != null && employee.CarNOList.Count > 0)
                {
                    var sida = "";
                    foreach (var x in employee.CarNOList)
                    {
                        sida = sida + "'" + x.id + "',";
                    }
                    // Drops the trailing comma; the list is non-empty here, so ids 3 and 7 give
                    // '3','7'.
                    sida = sida.Substring(0, sida.Length - 1);
                    string hqla2 = string.Format("delete from park_car_number where person_id={0} and id not in ({1})",employee.id,sida);
                    carNODal.CreateResultSQLQuery(hqla2, null);

                }
                else
                {
                    string hqla2 = string.Format("delete from park_car_number where person_id={0} ", employee.id);
                    carNODal.CreateResultSQLQuery(hqla2, null);
                }

                // The entity update runs only after the car-number deletes; an exception from
                // either step is logged and returned as FMT_ERR.
                return employeeDAL.Update(employee) == true ? ErrorCode.FMT_OK : ErrorCode.FMT_ERR;
            }
            catch (Exception ex)
            {

                Framework.Utility.WriteException.Write(ex);
              return  ErrorCode.FMT_ERR;
            }
        }

        /// <summary>
        /// 删除指定员工
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public ErrorCode DeleteEmployee(Employee employee, bool needpush = true)
        {
            // A null employee or an id that no longer exists both return FMT_ERR_404; exceptions
            // from the DAL are not caught in this method.
            if (employee == null)
            {
                return ErrorCode.FMT_ERR_404; //数据库操作植被无效
            }

            if (GetEmployeeByID(employee.id) == null)
            {
                return ErrorCode.FMT_ERR_404; //数据库操作植被无效
            }

            return employeeDAL.Delete(employee) == true ? ErrorCode.FMT_OK : ErrorCode.FMT_ERR;
        }

        public int BatchDeleteEmployee(List<object> employeeList, bool needpush = true)
        {
            try
            {
                // Returns the DAL's deleted count, or 0 if it throws, so 0 covers both a failure
                // and nothing deleted.
                int count = employeeDAL.BatchDeleteEntity(employeeList);
                return count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 批量删除指定员工
        /// </summary>
        /// <param name="ids">主键ID，用逗号隔开</param>
        /// <returns></returns>
        public bool BatchDeleteEmployeeByID(string ids, bool needpush = true)
        {
            //清除指纹、照片、卡片等信息
            
            bool isSuccess = true;
            // Keeps only integer parts, so "1,'2',x" becomes "1,2".
            ids = ToIdList(ids);
            //删除指纹
            string hql = string.Format(" delete from pers_biotemplate where person_id in({0})", ids);
            // Deletes run from children to parents: templates, authorization areas,
            // authorizations, car numbers, then persons. The area and authorization deletes find
            // their rows through subqueries on park_car_number, so those rows must still exist
            // when these run.
            employeeDAL.CreateSQLQuery(hql, null);
            //删除权限区域
            hql = string.Format(" delete from park_authorize_area where authorize_id in(select id from park_authorize where car_number_id in (select id from park_car_number where person_id in({0})))",
                 ids);
            employeeDAL.CreateSQLQuery(hql, null);
            //删除权限
            hql = string.Format(" delete from park_authorize where car_number_id in (select id from park_car_number where person_id in({0}))", ids);
            employeeDAL.CreateSQLQuery(hql, null);
            //删除卡号
            hql = string.Format(" delete from park_car_number where person_id in({0})", ids);
            employeeDAL.CreateSQLQuery(hql, null);
            //删除员工
            hql = string.Format(" delete from pers_person where id in({0})", ids);
            // Only the final person delete decides the result: true when at least one pers_person
            // row was removed, regardless of the earlier counts.
            isSuccess = employeeDAL.CreateSQLQuery(hql, null) > 0;
            return isSuccess;
        }

        /// <summary>
        /// 根据员工UserID(pin)检索出员工对象
        /// </summary>
        /// <param name="emp_pin"></param>
        /// <returns></returns>
        public Employee GetEmployeeByPin(string emp_pin,string Carno="")
        {
            // Parameterised lookup by pin; the first match is returned, or null when none matches.
            string hql = " from Employee e where e.pin=:emp_pin ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("emp_pin", emp_pin);
            return employeeDAL.GetEntities(hql, ht).FirstOrDefault();
        }

        public Employee GetEmployeeByID(int emp_id)
        {
            // UpdateEmployee and DeleteEmployee treat a null result from here as not found.
            return employeeDAL.GetEntity(emp_id);
        }

        /// <summary>
        /// 根据员工UserID(pin)确认这个员工是否已经存在
        /// </summary>
        /// <param name="emp_pin"></param>
        /// <returns></returns>
        private bool IsEmployeePinExist(string emp_pin)
        {
            return GetEmployeeByPin(emp_pin) != null;
        }

        /// <summary>
        /// 获取员工记录数
        /// </summary>
        public int GetEmployeeCount()
        {
            string hql = " select Count(e.id) from Employee e ";
            return employeeDAL.CreateQuery(hql, 0);
        }
      
       
     
      
        /// <summary>
        /// The maximum pin is returned only when it parses as an int; an empty table, a null
        /// maximum or a non-numeric value all give 0.
        /// </summary>
        public int GetMaxPin()
        {
            string hql = " select Max(e.pin) from pers_person e";
            var ds = employeeDAL.ExecuteDataSet(hql, null);
            int maxPin;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && int.TryParse(Convert.ToString(ds.Tables[0].Rows[0][0]), out maxPin))
            {
                return maxPin;
            }
            return 0;
        }
        /// <summary>
        /// Runs the caller's SQL and returns the first table, or an empty DataTable when the result
        /// has none.
        /// </summary>
        public System.Data.DataTable GetEmplooyeeWithDataTable(string sql)
        {
            var ds = employeeDAL.ExecuteDataSet(sql, null);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return new System.Data.DataTable();
            }
        }

        /// <summary>
        /// 以多中间件id查询员工
        /// </summary>
        /// <param name="middlewareID"></param>
        /// <returns></returns>
        public Employee GetEmpByMiddlewareID(long middlewareID)
        {
            // SingleOrDefault throws if more than one employee shares the middleware id, whereas
            // GetEmployeeByPin takes the first match.
            string hql = "from Employee e where e.middleware_id=:middlewareID";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("middlewareID", middlewareID);
            return employeeDAL.GetEntities(hql,ht).SingleOrDefault();
        }

        /// <summary>
        /// 判断员工的中件件id是否已经存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsMiddlewareIDExist(long id)
        {
            return GetEmpByMiddlewareID(id)!=null;        
        }
       
        public IList<park_car_number> GetCarListByEmpID(int empID)
        {
            // Returns every car-number row linked to the employee id, using a bound parameter.
            string hql = "from park_car_number c  where  c.employee.id=:empID ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("empID", empID);
            IList<park_car_number> lstCarNo = carNODal.GetEntities(hql, ht);
            return lstCarNo;
        }

        public bool IsCardNoExist(string cardNo,int empID)
        {
            // A card number counts as taken only when a different employee holds it, so re-saving
            // an employee's own number does not report a conflict.
            string hql = "from park_car_number c  where  c.employee.id!=:empID and c.car_number=:cardNo";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("cardNo", cardNo);
            ht.Add("empID", empID);
            IList<park_car_number> lstCarNoEMP = carNODal.GetEntities(hql, ht);
            if (lstCarNoEMP.Count > 0)
                return true;
            return false;

        }

        /// <summary>
        /// 获取选择的员工
        /// </summary>
        /// <param name="idList">员工ID</param>
        /// <returns></returns>
        public List<Employee> GetSelectedEmployees(List<int> idList)
        {
            return new List<Employee>(employeeDAL.GetSelectedEmployees(idList));
        }
        //2014--11--20  条件查询
        public System.Data.DataTable GetSelectedEmploye(string department, string name, string carNumber, string userNumber,string symbol)
        {
            // symbol is placed between p.name and p.last_name in both the select list and the name
            // filter, so it must be an SQL operator that combines the two into one value. The
            // "where 1=1" lets each optional filter below begin with "and".
            string sql = string.Format(@"SELECT
	p.id,p.create_operator,p.create_time,p.pin,p.name {0} p.last_name as name,p.gender,p.photo_path,p.status,p.name_spell,p.person_type,p.birthday,p.email,p.mobile_phone,
p.person_pwd,p.ssn,p.car_plate,p.self_pwd,p.change_time,p.exception_flag,p.is_sendmail,p.is_from,p.dept_id, d. NAME AS department,
	C .car_number FROM pers_person P
LEFT JOIN pers_department d ON P .dept_id = d. ID
LEFT JOIN park_car_number C ON P . ID = C .person_id where 1=1", symbol);

            // Each filter is added only when its argument is non-blank after Trim, and a null
            // argument throws on Trim. Text values pass through EscapeSqlText, so embedded quotes
            // are doubled.
            if (!string.IsNullOrEmpty(department.Trim()))
            {
                sql = string.Format(sql + " and d.name='{0}'", EscapeSqlText(department));
            }
            if (!string.IsNullOrEmpty(name.Trim()))
            {
                sql = string.Format(sql + " and p.name {0} p.last_name='{1}'",symbol, EscapeSqlText(name));
            }
            if (!string.IsNullOrEmpty(carNumber.Trim()))
            {
                // Car number is a substring match with LIKE, while department, name and pin must
                // match exactly; only carNumber is trimmed before use.
                sql = sql + " and c.car_number like '%" + EscapeSqlText(carNumber.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(userNumber.Trim()))
            {
                sql = string.Format(sql + " and p.pin='{0}'", EscapeSqlText(userNumber));
            }
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
            // The LEFT JOIN to park_car_number yields one row per car number, so a person with
            // several numbers appears on several rows.
            return userData.ExecuteDataSet(sql, hashtable).Tables[0];
        }

        /// <summary>
        /// 批量删除人员相关的所有人脸模板
        /// </summary>
        /// <param name="empList"></param>
        /// <returns></returns>
        public bool DeleteEmpsTemplate(List<Employee> empList, int flag)
        {
            // Seeding with "0" keeps the IN list non-empty: employees 5 and 8 give "0,5,8", and an
            // empty list gives "0".
            string ids = "0";
            empList.ForEach(p => ids += "," + p.id.ToString());

            string whereStr = string.Empty;

            // flag 9 or 10 removes both bio types 9 and 10, and flag 99 removes type 99. Any other
            // flag leaves whereStr empty, so all templates of the listed employees are removed.
            if (flag == 9 || flag == 10)
            { whereStr = " (bio_type = '9' or bio_type = '10') and "; }
            else if (flag == 99)
            { whereStr = " bio_type = '99' and "; }

            string sql = string.Format("delete from pers_biotemplate where {0} employee_id in ({1})",
                whereStr, ids);
            // Any non-negative affected count, zero included, is reported as success.
            return employeeDAL.CreateSQLQuery(sql, null) >= 0;
        }

        /// <summary>
        /// 批量清空员工密码或者卡号
        /// </summary>
        /// <param name="empList"></param>
        /// <param name="flag">1：密码；2：卡号</param>
        /// <returns></returns>
        public bool ClearEmpsPwdOrCard(List<Employee> empList, int flag)
        {
            // The same "0" seed keeps the IN list valid for an empty employee list.
            string ids = "0";
            empList.ForEach(p => ids += "," + p.id.ToString());
            string sql = " update pers_person set {0} where id in ({1}) ";

            string s_set = string.Empty;
            // flag 1 blanks person_pwd; any other value, not only 2, blanks emp_cardNumber.
            if (flag == 1)
            {
                s_set = " person_pwd = '' ";
            }
            else
            {
                s_set = " emp_cardNumber = '' ";
            }
            sql = string.Format(sql, s_set, ids);
            return employeeDAL.CreateSQLQuery(sql, null) >= 0;
        }

        /// <summary>
        /// Splits on commas, trims spaces and single quotes from each part, and drops parts that
        /// are not integers; null or empty input yields an empty string. For " 4,'9',abc" the
        /// result is "4,9", so only digits and commas reach the SQL built from it.
        /// </summary>
        private static string ToIdList(string ids)
        {
            List<int> idList = new List<int>();
            foreach (string part in (ids ?? string.Empty).Split(','))
            {
                int id;
                if (int.TryParse(part.Trim().Trim('\''), out id))
                {
                    idList.Add(id);
                }
            }
            return string.Join(",", idList);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil, and null stays null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
