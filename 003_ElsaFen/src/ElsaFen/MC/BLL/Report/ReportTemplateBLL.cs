/*
 * Wraps the report template data access object from FactoryTC with lookups by report ID and with
 * creation, update and deletion of ReportTemplate entities. Queries are HQL with named parameters
 * passed in a Hashtable. Update and delete first reload the entity by ID and report DataNotExist
 * when nothing is found. They then map the DAL's boolean result to an ErrorCode and turn any
 * exception into UpdateDataError.
 */
using System.Collections.Generic;
using System.Collections;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.Global.Enviroment;

namespace ElsaFen.MC.BLL.Report
{
    public class ReportTemplateBLL
    {
        IReportTemplate reportTemplateDal = FactoryTC.CreateReportTemplate();

        public List<ReportTemplate> GetAll()
        {
            return reportTemplateDal.GetAll();
        }

        /// <summary>
        /// Returns only templates whose ReportID equals reportType exactly.
        /// </summary>
        public List<ReportTemplate> GetMainFields(string reportType)
        {
            string hql = "from ReportTemplate a where a.ReportID=:type ";
            Hashtable ht = null;
            ht = new Hashtable();
            ht.Add("type", reportType);
            return new List<ReportTemplate>(reportTemplateDal.GetEntities(hql, ht));
        }

        public List<ReportTemplate> GetReportTemplateByType(string reportType)
        {
            // Prefix match: a reportType of "R1" also returns templates with ReportID "R10" or
            // "R1_x". Any % or _ inside reportType also acts as a LIKE wildcard.
            string hql = "from ReportTemplate a where a.ReportID like :type";
            Hashtable ht = new Hashtable();
            ht.Add("type", reportType + "%");
            return new List<ReportTemplate>(reportTemplateDal.GetEntities(hql, ht));
        }

        /// <summary>
        /// 创建OnReport对象
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public bool CreateReport(ReportTemplate report)
        {
            // Returns true only when the DAL's Create gives back a non-null object.
            if (report == null) return false;
            object obj = reportTemplateDal.Create(report);
            return !(obj == null);
        }

        public bool BatchCreateReport(List<object> objList)
        {
            // A null list gives false without calling the DAL; an empty list is passed through.
            if (objList == null) return false;
            return reportTemplateDal.BatchAddEntity(objList);
        }

        /// <summary>
        /// 根据Id更改OnReport对象
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public ErrorCode UpdateReport(ReportTemplate report)
        {
            try
            {
                // A null report throws here and is caught below, giving UpdateDataError.
                ReportTemplate temp = this.GetReportByID(report.ID);
                if (temp == null)
                {
                    return ErrorCode.DataNotExist;
                }

                bool result = reportTemplateDal.Update(report);
                if (result)
                {
                    return ErrorCode.Success;
                }
                else
                {
                    return ErrorCode.UpdateDataError; //修改失败！
                }
            }
            catch
            {
                return ErrorCode.UpdateDataError; //修改失败！
            }
        }

        /// <summary>
        /// 根据Iddelete OnReport对象
        /// </summary>
        /// <param name="report"></param>
        public ErrorCode DeleteReport(ReportTemplate report)
        {
            try
            {
                ReportTemplate temp = this.GetReportByID(report.ID);
                if (temp == null)
                {
                    return ErrorCode.DataNotExist;
                }
                bool result = reportTemplateDal.Delete(report);
                if (result)
                {
                    return ErrorCode.Success;
                }
                else
                {
                    // A failed delete reports the same UpdateDataError code as a failed update.
                    return ErrorCode.UpdateDataError;
                }
            }
            catch
            {
                return ErrorCode.UpdateDataError;
            }
        }

        /// <summary>
        /// 通过Id获取OnReport对象
        /// </summary>
        /// <param name="Id">OnReport的Id</param>
        /// <returns>OnReport对象</returns>
        private ReportTemplate GetReportByID(int id)
        {
            // Returns whatever GetEntity gives for the ID; the update and delete paths treat null
            // as not found.
            return reportTemplateDal.GetEntity(id);
        }

    }
}
