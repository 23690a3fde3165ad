/*
 * Handles shift handovers and their confirmations through two factory-made DALs. It reports
 * handovers joined to their financial statements, loads handovers with their confirmation records,
 * and saves them. When an existing handover carries confirmations, Update inserts its first
 * confirmation before updating the handover, and it stops early if that insert fails.
 * GetConfirmList fills each handover's single confirmation and its work record, loading the work
 * record through a separate UserWorkRecord instance.
 */
using System;
using System.Collections.Generic;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using System.Linq;
using Framework.Global.Enviroment;
using System.Collections;
using System.Data;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 分班交接
    /// </summary>
    public class UserWork 
    {
        private IUserWork tempDal = FactoryTC.CreateUserWork();

        /// <summary>
        /// Separate DAL for confirmation rows; InsertConfirm is the only place that writes through
        /// it.
        /// </summary>
        private IUserWorkConfirm tempDalConfirm = FactoryTC.CreateUserWorkConfirm();
        //在ParkUserWork表中只保留确认信息的ID，而删除一个确认信息的model，是为了避免影响其他业务
        UserWorkRecord bizWorkRecord = new UserWorkRecord();
        //是为了获取上班始终即工时才创建的对象，这里不用fetch，避免两个类里面的关联造成死循环 UserWorkRecord

        public DataSet GetReportData(string EmployID, string CarNO, DateTime BeginDate, DateTime EndDate)
        {
            // The opttime filter applies to the left-joined statement table, so handovers with no
            // statement row fail it and are left out. EmployID and CarNO do not enter this query.
            string strSql = "  SELECT s.id, s.duty_id, s.duty_name, s.last_duty_id, s.last_duty_name, s.advance_amount, \r\n                               s.turnover, s.total_amount, s.actual_amount, s.freeout_car_num, s.open_by_hand_num, \r\n                               s.user_work_record_id,f.confirm_money,u.username as confirmUser,f.opttime,f.remark\r\n                          FROM park_change_shifts s \r\n                          left join park_financial_statements f on s.id=f.change_shifts_id\r\n                          left join sys_user u on f.confirm_userid=u.id\r\n                          where  f.opttime>=@start and f.opttime <=@end ";
            strSql += " order by s.id,f.opttime ";
            System.Collections.Hashtable ht = new Hashtable();
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return tempDal.ExecuteDataSet(strSql, ht);
        }
        public DataTable NewGetReportData(string Operator, string BC, DateTime BeginDate, DateTime EndDate)
        {
            string strSql = "  SELECT s.id, s.duty_id, s.duty_name, s.last_duty_id, s.last_duty_name, s.advance_amount, \r\n                               s.turnover, s.total_amount, s.actual_amount, s.freeout_car_num, s.open_by_hand_num, \r\n                               s.user_work_record_id,f.confirm_money,u.username as confirmuser,f.opttime,f.remark,\r\n                               r.shift_definition_name\r\n                          FROM park_change_shifts s \r\n                          left join park_financial_statements f on s.id=f.change_shifts_id\r\n                          left join sys_user u on f.confirm_userid=u.id\r\n                          LEFT JOIN park_work_record r on s.user_work_record_id=r.id\r\n                          where  f.opttime>=@start and f.opttime <=@end ";
            System.Collections.Hashtable ht = new Hashtable();
            // Operator and BC must not be null, since Trim is called on them. Emptiness is tested
            // on the trimmed text, but the value is bound as passed, as an exact match.
            if (!string.IsNullOrEmpty(Operator.Trim()))//判断输入的操作员不为空，如果为空则所有操作员都显示
            {
                strSql = strSql + " and s.duty_name=@operator";
                ht.Add("@operator", Operator);
            }
            if (!String.IsNullOrEmpty(BC.Trim()))//判断如果班次有输入
            {
                // Filtering by shift name goes through the joined work record, so handovers with
                // no work record fail this condition.
                strSql = strSql + " and  r.shift_definition_name=@bc";
                ht.Add("@bc", BC);
            }
            strSql += " order by s.id,f.opttime ";
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            // Only the first table of the result set is returned.
            return tempDal.ExecuteDataSet(strSql, ht).Tables[0];
        }

        public List<ParkUserWork> GetAll()
        {
            string hql = "select  distinct e from ParkUserWork e left join fetch e.ParkUserWorkConfirm";//从这里可以知道确认信息用了PARK表中的，我们在保存时也是有保存信息
            // The fetch join loads the confirmation together with each handover, and distinct
            // collapses the duplicate handovers the join yields.
            return tempDal.GetEntities(hql, null).
                ToList();

        }

        public ErrorCode Update(ParkUserWork info)
        {
            try
            {
                // An id of 0 marks a new handover, which is created in one call.
                if (info.id == 0)
                {
                    //在分班交接界面，只存在一个确认信息confirm的entity，所以这里只需要实现一个insert的方法
                    if (tempDal.Create(info) != null) return ErrorCode.Success;
                    else return ErrorCode.UpdateFailed;
                }
                else
                {
                    //这里增加了对确认信息的判断
                    if (info.ListParkUserWorkConfirm!= null && info.ListParkUserWorkConfirm.ToList().Count > 0)
                        if (!InsertConfirm(info.ListParkUserWorkConfirm.ToList()[0])) return ErrorCode.UpdateFailed;
                    return tempDal.Update(info) ? ErrorCode.Success : ErrorCode.UpdateFailed;
                }
            }
            catch
            {
                // Exceptions from either the confirmation insert or the update map to
                // UpdateFailed.
                return ErrorCode.UpdateFailed;
            }
        }

        /// <summary>
        /// 用这个方法只是因为需要确认一个分班交接中的起始零钱数。
        /// 如果是独立的收银可以同时考虑收款，防止自然收款被财务求解对账 InsertConfirm
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool InsertConfirm(ParkUserWorkConfirm info)
        {
            try
            {
                // False covers both a null Create result and an exception.
                if (tempDalConfirm.Create(info) != null) return true;
                else return false;
            }
            catch
            {
                return false;
            }
        }

        public List<ParkUserWork> GetConfirmList()
        {
            // Distinct stops the fetch join from returning a handover once per confirmation.
            string hql = "select distinct a from ParkUserWork as a left join fetch a.ListParkUserWorkConfirm ";
            List<ParkUserWork> ListParkUserWork = tempDal.GetEntities(hql, null).ToList();
            foreach (ParkUserWork item in ListParkUserWork)
            {
                //只有确认信息起始零钱confirmType确认了代表起始零钱确认了
                if (item.ListParkUserWorkConfirm != null && item.ListParkUserWorkConfirm.ToList().Count > 0)
                    item.ParkUserWorkConfirm = item.ListParkUserWorkConfirm.ToList()[0];
                // Loads each work record with its own lookup by id, so the list costs one extra
                // query per handover.
                item.ParkUserWorkRecord = bizWorkRecord.GetByID(item.userWorkRecordID);
            }
            return ListParkUserWork;
        }


    }
}
