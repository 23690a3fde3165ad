/*
 * Reads and saves staff work records (on-duty periods) through a factory-made DAL. It offers a
 * plain list, lookup by id, and two report queries on start time, one of them with optional shift
 * and operator filters. It also finds a record by user or by workstation against the time from
 * ReportDateTimeFormat.GetFirstDateTime, and saves records by inserting or updating according to
 * the id.
 */
using System;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.MC.IDAL;
using System.Collections;
using Framework.Utility;
using System.Linq;
using System.Data;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    public  class UserWorkRecord
    {
        private IUserWorkRecord tempDal = FactoryTC.CreateUserWorkRecord();

        public List<ParkUserWorkRecord> GetAll()
        {
            string hql = " from ParkUserWorkRecord e ";
            return tempDal.GetEntities(hql, null).ToList();
        }
        public ParkUserWorkRecord GetByID(int ID)
        {
            // Delegates to the DAL's lookup by id; UserWork.GetConfirmList calls this once for
            // each handover.
            return tempDal.GetEntity(ID);
        }
        public DataSet GetReportData(string EmployID, string CarNO, DateTime BeginDate, DateTime EndDate)
        {
            // Both bounds on start_time are inclusive. EmployID and CarNO play no part in this
            // query.
            string strSql = " SELECT id, auth_user_name, auth_user_id, pavilio_name, pavilio_id, shift_definition_name, \r\n                               shift_definition_id, start_time, end_time, remark, handover_state\r\n                          FROM park_work_record\r\n                          where  start_time>=@start and start_time <=@end ";
            strSql += " order by id,start_time ";
            System.Collections.Hashtable ht = new Hashtable();
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return tempDal.ExecuteDataSet(strSql, ht);
        }
        /// <summary>
        /// The parameter order here is BC then Operator, the reverse of UserWork.NewGetReportData,
        /// so callers must pass them in this order.
        /// </summary>
        public DataTable NewGetReportData(string BC, string Operator, DateTime BeginDate, DateTime EndDate)
        {
            string strSql = " SELECT id, auth_user_name, auth_user_id, pavilio_name, pavilio_id, shift_definition_name, \r\n                               shift_definition_id, start_time, end_time, remark, handover_state\r\n                          FROM park_work_record\r\n                          where  start_time>=@start and start_time <=@end ";
            System.Collections.Hashtable ht = new Hashtable();
            // BC and Operator must not be null, since Trim is called on them. A blank value leaves
            // out its filter, and a non-blank one is bound as passed for an exact match.
            if (!string.IsNullOrEmpty(BC.Trim()))//判断输入的班次不为空，如果为空则所有班次都显示
            {
                strSql = strSql + " and shift_definition_name=@bc";
                ht.Add("@bc", BC);
            }
            if (!string.IsNullOrEmpty(Operator.Trim()))//判断输入的操作员不为空，如果为空则所有操作员都显示
            {
                strSql = strSql + " and auth_user_name =@operator";
                ht.Add("@operator", Operator);
            }
            strSql += " order by id,start_time ";
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return tempDal.ExecuteDataSet(strSql, ht).Tables[0];
        }

        /// <summary>
        /// 根据用户查找到交班记录中的上班时间
        /// </summary>
        /// <param name="UserInfo"></param>
        /// <returns></returns>
        public ParkUserWorkRecord GetUserOnWorkTime(User UserInfo)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            // These are HQL named parameters, written as :UserID and :DateNow in the query, so
            // they carry no @ prefix.
            ht.Add("UserID", UserInfo.id);
            ht.Add("DateNow", ReportDateTimeFormat.GetFirstDateTime());
            //这里判断条件就需要判断还没有下班的工作人员的信息
            string hql = " from ParkUserWorkRecord where UserID=:UserID and EndDate<= :DateNow ";
            // No ordering is given, so when several records have EndDate at or before DateNow, the
            // query does not fix which one comes first. It returns null when there is none.
            ParkUserWorkRecord info = tempDal.GetEntities(hql, ht).FirstOrDefault();
            return info;
        }

        /// <summary>
        /// 根据IP地址读取窗口操作员，这个在独立收银时使用。 
        /// </summary>
        /// <param name="WorkStationIP"></param>
        /// <returns></returns>
        public ParkUserWorkRecord GetLastUserID(string WorkStationIP)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("IP", WorkStationIP);
            ht.Add("DateNow", ReportDateTimeFormat.GetFirstDateTime());
            //这里判断条件就需要判断还没有下班的工作人员的信息
            string hql = " from ParkUserWorkRecord where WorkStationName=:IP and EndDate<= :DateNow";
            ParkUserWorkRecord info = tempDal.GetEntities(hql, ht).FirstOrDefault();
            return info;
        }
        public bool Update(ParkUserWorkRecord info)
        {
            try
            {
                // An id of 0 means a new record to create; any other id updates the existing row.
                // Exceptions and a null Create result give false.
                if (info.id == 0)
                {
                    if (tempDal.Create(info) != null) return true;
                    else return false;
                }
                else
                    return tempDal.Update(info);
            }
            catch
            {
                return false;
            }
        }

    }
}
