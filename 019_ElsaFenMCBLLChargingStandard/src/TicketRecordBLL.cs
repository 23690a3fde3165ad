/*
 * Reports and maintains discount ticket records through a factory-made DAL. GetReportData joins
 * each ticket to its shop, discount strategy, meter charge, exit and entry records, park, car type
 * and user. It filters by charge time and optionally by person and by plate. Update inserts or
 * updates depending on whether the id already exists, and Update and Delete both write an
 * operation log entry first.
 */
using System;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using System.Data;
using ElsaFen.MC.BLL;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.BaseBIZ;
using System.Collections;

namespace ElsaFen.MC.BLL.ChargingStandard
{
    /// <summary>
    /// 优惠券记录业务类
    /// </summary>
    public class TicketRecordBLL
    {
        private ITicketRecord tempDal = FactoryTC.CreateTicketRecord();
        public DataSet GetReportData(string EmployID, string CarNO, DateTime BeginDate, DateTime EndDate)
        {
            // The where clause keeps only rows whose meter charge_time is within the inclusive
            // range. Tickets with no joined meter row fail that test and are dropped.
            string strSql = " SELECT k.id, r.parkid, r.car_number, r.card_number, r.channel_out_name, m.charge_time, \r\n                               r.photo_path_out, r.channel_out_id, r.channel_state, r.event_type, r.check_out_time,i.check_in_time,\r\n                               r.workstationip, r.remark,  r.register_type, \r\n                               r.user_id,p.name as ParkName,t.name as CarTypeName,u.username ,m.charging_type,\r\n                               m.receivable_amount,m.discount_amount,m.relief_amount,m.receive_amount,\r\n                               k.ticket_number,s.name as shopName,o.name as PolicyName,o.discount_type,o.deductible_amount,o.deductible_hours,o.deductible_percent\r\n                          FROM \r\n                              park_ticket_record k left join park_shop s on k.shop_id=s.id\r\n                              left join park_discount_strategy o on k.discount_strategy_id=o.id\r\n                              left join park_parking_meter m on m.id=k.record_meter_id\r\n                              left join park_recordout r on r.id=m.check_out_id\r\n                              left join park_parking_lot p on r.parkid=p.id\r\n                              left join park_car_type t on t.id=r.register_type\r\n                              left join sys_user u on u.id=r.user_id\r\n                              left join park_car_number c on c.car_number=r.car_number\r\n                              left join park_park_recordin i on m.check_in_id=i.id\r\n                          where  m.charge_time>=@start and m.charge_time <=@end ";
            System.Collections.Hashtable ht = new Hashtable();
            if (!string.IsNullOrEmpty(EmployID))//判断输入的人员不为空，如果为空则所有人员都显示
            {
                // EmployID is a comma-separated id list. For example, "'3', 7" is bound as
                // @person0=3 and @person1=7 and adds "c.person_id in(@person0,@person1)".
                string[] ids = EmployID.Split(',');
                List<string> paramNames = new List<string>();
                for (int i = 0; i < ids.Length; i++)
                {
                    // Spaces and then single quotes are trimmed, and each value is bound as an int
                    // when it parses, otherwise as text.
                    string id = ids[i].Trim().Trim('\'');
                    int number;
                    string paramName = "@person" + i;
                    paramNames.Add(paramName);
                    ht.Add(paramName, int.TryParse(id, out number) ? (object)number : id);
                }
                strSql += " and c.person_id in(" + string.Join(",", paramNames.ToArray()) + ")";
            }
            // CarNO must not be null, since Trim is called on it before the emptiness test.
            if (!String.IsNullOrEmpty(CarNO.Trim()))//判断如果车牌号有输入
            {
                strSql += " and r.car_number like @carNo";
                // Wildcards on both sides match any plate that contains the text, for example
                // "A12" matches "XA123".
                ht.Add("@carNo", "%" + CarNO.Trim() + "%");
            }
            strSql += " order by m.id,m.charge_time ";
            // The range parameters are added after the optional filters; the Hashtable is keyed by
            // name, so the order does not matter.
            ht.Add("@start", BeginDate);
            ht.Add("@end", EndDate);
            return tempDal.ExecuteDataSet(strSql, ht);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool Update(park_ticket_record info)
        {
            try
            {
                EventLogBLL.CreateLog(info.GetType().ToString(), "修改", string.Format("操作优惠小票记录 ;(名称:{0}) 操作员:{1}", info.NameEx, LoginManagement.CurrentLoginUserName));

                // A lookup by id decides the branch: a missing record, or one whose id is 0, is
                // created; otherwise the existing row is updated.
                park_ticket_record ParkTempInfo = tempDal.GetEntity(info.id);
                if (ParkTempInfo == null || ParkTempInfo.id == 0)
                {
                    if (tempDal.Create(info) != null) return true;
                    else return false;
                }
                else
                    return tempDal.Update(info);
            }
            catch
            {
                // Any exception, including one from logging or the lookup, turns into false.
                return false;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool Delete(park_ticket_record info)
        {
            try
            {
                EventLogBLL.CreateLog(info.GetType().ToString(), "删除", string.Format("操作优惠小票记录 ;(名称:{0}) 操作员:{1}", info.NameEx, LoginManagement.CurrentLoginUserName));

                // The log entry is written before the delete, so it appears even when the delete
                // then fails.
                return tempDal.Delete(info);
            }
            catch
            {
                return false;
            }
        }
    }
}
