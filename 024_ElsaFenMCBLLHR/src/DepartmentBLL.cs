/*
 * Business layer for departments over a data object from FactoryTC, with a language resource
 * manager loaded in the constructor for translating names. Reads go by id, code, name, id list, or
 * a partial select whose name column is translated. Writes check existence or code uniqueness
 * first and map outcomes to ErrorCode values, or to false or 0 in the batch methods. Deleting one
 * or several departments first moves their persons in pers_person to the department with code
 * 10000001, or clears their dept_id when that department is missing, and only then removes the
 * departments. Id lists given as strings are filtered to integers before they enter SQL.
 */
using Framework.Global.Enviroment;
using Framework.Language;
using Framework.Utility;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.BLL.HR
{
    public class DepartmentBLL
    {
        IDepartment departmentDAL = FactoryTC.CreateDepartment();
        protected ResourcesManagement crm = null;
        public DepartmentBLL()
        {
            crm = Language.GetLanguageRes();
        }
        /// <summary>
        /// filter is appended after the FROM clause as written, so it must be valid HQL such as a
        /// where clause. Each row is read by position: id at 0, code at 1, name at 2.
        /// </summary>
        public List<Department> GetMainFields(string filter = "")
        {
            string hql = string.Format(" select d.id,d.code,d.name from Department d {0}", filter);
            
            List<object[]> list = departmentDAL.GetMainFields(hql, null).ToList();
            List<Department> depts = new List<Department>();
            string tstr = string.Empty;
            string content = string.Empty;
            foreach (object[] objs in list)
            {
                tstr = (string)objs[2];
                // The stored name is used as a resource key; when the language resources return no
                // text for it, the stored name is kept as it is.
                content = this.crm.GetString(tstr,"");

                if (string.IsNullOrEmpty(content))
                {
                    content = tstr;
                }
                Department department = new Department();
                department.name = content;
                department.id = (int)objs[0];
                department.code = objs[1].ToString();
                depts.Add(department);
            }
            list.Clear();
            return depts;
        }
        /// <summary>
        /// 获取所有的部门
        /// </summary>
        /// <returns></returns>
        public List<Department> GetAllDepartment()
        {
            return new List<Department>(departmentDAL.FindAll());
        }

        /// <summary>
        /// 新增部门
        /// </summary>
        /// <param name="department"></param>
        /// <returns></returns>
        public ErrorCode CreateDepartment(Department department, bool needpush = true)
        {
            // A code already in use stops creation before the data layer is touched.
            if (this.IsDepartmentCodeExist(department.code) == true)
            {
                return ErrorCode.HR_ADD_DUMPLICATE_DEPARTMENT;
            }

            try
            {
                object result = departmentDAL.Create(department);
                // A null result from Create counts as failure, the same as an exception.
                if (result != null)
                {
                    return ErrorCode.SUCCESS;
                }

                return ErrorCode.HR_ADD_DEPARTMENT_ERROR;
            }
            catch
            {
                return ErrorCode.HR_ADD_DEPARTMENT_ERROR;
            }
        }

        /// <summary>
        /// Any exception from the data layer is swallowed and reported as false.
        /// </summary>
        public bool BatchCreateDepartment(List<object> departmentList, bool needpush = true)
        {
            try
            {
                bool result = this.departmentDAL.BatchAddEntity(departmentList);
               
                return result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新部门的信息
        /// </summary>
        /// <param name="department"></param>
        /// <returns></returns>
        public ErrorCode UpdateDepartment(Department department, bool needpush = true)
        {
            try
            {
                // A missing department is reported separately from a failed update; the lookup
                // sits inside the try, so an exception there also becomes
                // HR_EDIT_DEPARTMENT_ERROR.
                if (GetDepartmentByID(department.id) == null)
                    return ErrorCode.HR_DEPARTMENT_NOT_EXIST;

                if (this.departmentDAL.Update(department))
                {
                    return ErrorCode.SUCCESS;
                }

                return ErrorCode.HR_EDIT_DEPARTMENT_ERROR;


            }
            catch
            {
                return ErrorCode.HR_EDIT_DEPARTMENT_ERROR;
            }
        }

        public bool BatchUpdateDepartment(List<object> departmentList, bool needpush = true)
        {
            try
            {
                bool result = this.departmentDAL.BatchUpdateEntity(departmentList);
                
                return result;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="department"></param>
        /// <returns></returns>
        public ErrorCode DeleteDepartment(Department department, bool needpush = true)
        {
            Department department2 = GetDepartmentByID(department.id);
            if (department2 == null)
            {
                return ErrorCode.HR_DEPARTMENT_NOT_EXIST;
            }

            string hql = string.Empty;
            // Persons are moved off the department before it is deleted: to the department coded
            // 10000001 when it exists, otherwise their dept_id is set to null.
            Department defaultDepartment = GetDepartmentByCode("10000001");
            if (defaultDepartment == null)
            {
                hql = string.Format(" update pers_person set dept_id = null where dept_id ={0} ", department.id);
            }
            else
            {
                hql = string.Format(" update pers_person set dept_id = {0} where dept_id ={1} ", defaultDepartment.id, department.id);
            }

            // The row count of this update is ignored; the returned code depends only on
            // DeleteDepartment.
            departmentDAL.CreateSQLQuery(hql, null);

            return this.departmentDAL.DeleteDepartment(department) ? ErrorCode.SUCCESS : ErrorCode.HR_DELETE_DEPARTMENT_ERROR;
        }
        /// <summary>
        /// Unlike DeleteDepartment, this does no existence check and returns the number of
        /// pers_department rows deleted rather than an ErrorCode. For "4,'9',x" the ids become
        /// "4,9" before use.
        /// </summary>
        public int DeleteMulitDepartment(string departmentIDs, bool needpush = true)
        {
            departmentIDs = ToIdList(departmentIDs);
            //将employee下面部门的部门设置为公司
            string hql = string.Empty;
            Department defaultDepartment = GetDepartmentByCode("10000001");
            if (defaultDepartment == null)
            {
                hql = string.Format(" update pers_person set dept_id = null where dept_id in({0}) ", departmentIDs);
            }
            else
            {
                hql = string.Format(" update pers_person set dept_id = {0} where dept_id in({1}) ", defaultDepartment.id, departmentIDs);
            }

            // Persons are reassigned before the departments are deleted, in the same order as
            // DeleteDepartment.
            departmentDAL.CreateSQLQuery(hql, null);
            hql = string.Format("delete from pers_department where id in({0})", departmentIDs);
            int intreasult = departmentDAL.CreateSQLQuery(hql, null);
            return intreasult;
        }

        /// <summary>
        /// Returns the data layer's count, or 0 if it throws.
        /// </summary>
        public int BatchDeleteDepartment(List<object> departmentList, bool needpush = true)
        {
            try
            {
                int result = this.departmentDAL.BatchDeleteEntity(departmentList);
               
                return result;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 通过部门ID获取部门
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public List<Department> GetDepartmentsByIds(string Ids)
        {
            List<Department> list = new List<Department>();

            // Ids are reduced to plain integers by ToIdList before being formatted into the query.
            string hql = string.Format(" from Department where id in ({0})", ToIdList(Ids));
            list = departmentDAL.GetEntities(hql, null).ToList();

            return list;
        }

        /// <summary>
        /// 获取公司的缺省部门
        /// </summary>
        /// <returns></returns>
        public Department GetDefaultDepartment()
        {
            // The department coded 10000001 is returned with parent_id, status, sort and three
            // timestamps overwritten on every call; when it does not exist, a new empty Department
            // gets the same values. Nothing is saved here.
            Department department = new Department();
            department = GetDepartmentByCode("10000001");
            if (null == department)
                department = new Department();
            department.parent_id = 0;
            // Each timestamp reads DateTime.Now separately and converts it with
            // ReportDateTimeFormat.
            department.update_time = ReportDateTimeFormat.convertToWDSDateTime(System.DateTime.Now);
            department.create_time = ReportDateTimeFormat.convertToWDSDateTime(System.DateTime.Now);
            department.OptTime = ReportDateTimeFormat.convertToWDSDateTime(System.DateTime.Now);
            department.status = 1;
            department.sort = 1;
            return department;
        }
        /// <summary>
        /// 根据部门编码获取部门
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Department GetDepartmentByCode(string code)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("code", code);
            string hql = " from Department d where d.code=:code ";
            // Returns the first match, or null when no department has the code.
            return this.departmentDAL.GetEntities(hql, ht).FirstOrDefault();
        }
        /// <summary>
        /// 根据部门ID获取部门
        /// </summary>
        /// <param name="dept_id"></param>
        /// <returns></returns>
        public Department GetDepartmentByID(int dept_id)
        {
            return departmentDAL.GetEntity(dept_id);
        }
        /// <summary>
        /// 根据部门名称获取部门
        /// </summary>
        /// <param name="dept_name"></param>
        /// <returns></returns>
        public Department GetDepartmentByName(string dept_name)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("dept_name", dept_name);
            string hql = " from Department d where d.name=:dept_name ";
            // When several departments share a name, only the first one the query returns is used;
            // null when none match.
            return this.departmentDAL.GetEntities(hql, ht).FirstOrDefault();
        }

        private bool IsDepartmentCodeExist(string dept_code)
        {
            Department department = this.GetDepartmentByCode(dept_code);
            if (department == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The int returned is whatever the data layer's CreateQuery makes of this single-value Max
        /// query; the 1 is passed through to it.
        /// </summary>
        public int GetMaxCode()
        {
            string hql = " select Max(d.code) from Department d ";

            return departmentDAL.CreateQuery(hql, 1);

        }

        /// <summary>
        /// Keeps only the parts that parse as int after trimming spaces and single quotes, and
        /// rejoins them with commas: " 3,'7',x" becomes "3,7". Null or empty input is returned
        /// unchanged, and input with no numeric part yields an empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
                return ids;
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim().Trim('\''), out id))
                    parts.Add(id.ToString());
            }
            return string.Join(",", parts);
        }
    }
}
