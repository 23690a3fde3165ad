/*
 * Business layer for per-employee Template records, passing all storage to the ITemplate data
 * object from FactoryTC. Single-record create, update and delete first look the record up and
 * translate the outcome into ErrorCode values. Batch methods pass object lists straight to the
 * data object and turn exceptions into false or 0. A template is found either by its id or by the
 * pair of employee id and template_no_index, and CreateNewTemplate uses that pair to refuse
 * duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using ErrorCode = Framework.Global.Enviroment.ErrorCode;

namespace ElsaFen.MC.BLL.HR
{
    public class TemplateBLL
    {
        #region member

        /// <summary>
        /// Data object for all template reads and writes in this class.
        /// </summary>
        ITemplate templateDAL = FactoryTC.CreateTemplate();

        #endregion


        #region business

        public List<Template> GetEmployeeTemplate(int employee_id)
        {
            // Parameterised HQL returning every template of one employee, copied into a new list.
            string hql = " from Template t where t.employee.id=:employee_id ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("employee_id", employee_id);
            return new List<Template>(templateDAL.GetEntities(hql, ht));

        }

        /// <summary>
        /// 创建模板操作
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public ErrorCode CreateNewTemplate(Template template, bool needpush = true)
        {
            // A duplicate is checked on the employee id and template_no_index pair before
            // creating, and FMT_ERR_109 is returned instead of adding a second template;
            // template.employee must be non-null for this lookup.
            if (IsTempateExist(template.employee.id, template.template_no_index))
            {
                return ErrorCode.FMT_ERR_109; //模板已存在
            }
            try
            {
                // A null key from Create, or any exception, yields FMT_ERR.
                object newID = templateDAL.Create(template);
                ErrorCode err = newID != null ? ErrorCode.FMT_OK : ErrorCode.FMT_ERR; //操作成功
                return err;
            }
            catch
            {
                return ErrorCode.FMT_ERR;
            }

        }
       
        public bool BatchCreateTemplate(List<object> templateList, bool needpush = true)
        {
            try
            {
                bool isSuccess = templateDAL.BatchAddEntity(templateList);
                return isSuccess;
            }
            catch (Exception ex)
            {
                // Among the batch methods, only this one logs the exception before returning
                // false.
                Framework.Utility.WriteException.Write(ex);
                return false;
            }
        }

        public bool BatchUpdateTemplate(List<object> templateList, bool needpush = true)
        {
            try
            {
                bool isSuccess = templateDAL.BatchUpdateEntity(templateList);
                return isSuccess;
            }
            catch
            {
                return false;
            }
        }

        public int BatchDeleteTemplate(List<object> templateList, bool needpush = true)
        {
            try
            {
                // Returns the deleted count, or 0 when the DAL throws.
                int count = templateDAL.BatchDeleteEntity(templateList);
                return count;
            }
            catch
            {
                return 0;
            }

        }

     
        /// <summary>
	    /// 对现有模板信息修改操作
	    /// </summary>
	    /// <param name="template"></param>
	    /// <returns></returns>
        public ErrorCode UpdateTemplate(Template template, bool needpush = true)
        {
            // Update and delete both require the id to exist and return FMT_ERR_404 otherwise;
            // exceptions from these DAL calls are not caught.
            if (GetTemplateByID(template.id) == null)
            {
                return ErrorCode.FMT_ERR_404; //数据库操作植被无效
            }
            return templateDAL.Update(template) == true ? ErrorCode.FMT_OK : ErrorCode.FMT_ERR;
        }

	    /// <summary>
	    /// 删除指定模板
	    /// </summary>
	    /// <param name="template"></param>
	    /// <returns></returns>
        public ErrorCode DeleteTemplate(Template template, bool needpush = true)
        {
            if (GetTemplateByID(template.id) == null)
            {
                return ErrorCode.FMT_ERR_404; //数据库操作植被无效
            }
            return templateDAL.Delete(template) == true ? ErrorCode.FMT_OK : ErrorCode.FMT_ERR;
        }

        public bool IsTempateExist(int employee_id, int template_index)
        {
            return GetTemplateByIndex(employee_id, template_index) != null;
        }
	    /// <summary>
	    /// 根据员工ID和模板序号获取模板
	    /// </summary>
	    /// <param name="employee_id"></param>
	    /// <param name="template_index"></param>
	    /// <returns></returns>
        public Template GetTemplateByIndex(int employee_id, int template_index)
        {
            // Both keys are bound as parameters; if several templates share the pair, the first
            // match is returned.
            string hql = " from Template t where t.employee.id=:employee_id and t.template_no_index=:template_index ";
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("employee_id", employee_id);
            ht.Add("template_index",template_index);
            return templateDAL.GetEntities(hql, ht).FirstOrDefault();
        }
        
        public Template GetTemplateByID(int id)
        {
            return templateDAL.GetEntity(id);
        }

        public List<Template> GetAllTemplate()
        {
            return new List<Template>(templateDAL.FindAll());
        }

        /// <summary>
        /// 获取所有人员指纹
        /// </summary>
        /// <param name="emplst"></param>
        /// <returns></returns>
        public List<Template> GetTempByEmplst(List<Employee> emplst)
        {
            // Leaves the per-employee selection entirely to the DAL's GetEmployeesTemplate and
            // copies its result into a new list.
            return new List<Template>(templateDAL.GetEmployeesTemplate(emplst));
        }
        #endregion
    }
}
