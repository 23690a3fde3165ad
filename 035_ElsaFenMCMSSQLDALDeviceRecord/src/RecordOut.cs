/*
 * Reads per-user tallies and duplicate checks for vehicle exits from park_recordout, joined with
 * park_parking_meter or combined with park_park_recordin. Each tally counts only rows after the
 * latest start_time in park_work_record for that auth_user_id whose end_time is before 2000-01-01
 * and whose pavilio_name matches the workstation value. A NULL subquery result makes that
 * comparison fail, so the tally becomes 0 or NULL. DBNull results are mapped to 0.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Framework.DBAccess;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.DeviceRecord
{
    /// <summary>
    /// 离场记录日志
    /// </summary>
    public class RecordOut : BaseDAL<park_recordout>, IRecordOut
    {
        /// <summary>
        ///  获取用户现金额，应该是停车的本金。不包括收费员核准，使用抵价劵，减免或无牌车输入时的抵扣
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public decimal GetUserCharge4(int UserID)
        {
            try
            {
                // Sums receive_amount of meter rows tied to this user's exits after that
                // start_time. The user id is formatted into the text, and the workstation name
                // comes from EnvironmentInfo.CurrentWorkStationName.
                var sql = @"select sum(receive_amount) as charge4 
	                                from park_parking_meter m 
	                                left join park_recordout o on m.check_out_id=o.id 
	                                where o.user_id= {0} and charge_time >
		                                (select max(start_time) 
			                                from park_work_record 
			                                where auth_user_id= {0} and end_time<'2000-01-01' and pavilio_name = @workStationName)";

                sql = string.Format(sql, UserID);
                var dt = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@workStationName", EnvironmentInfo.CurrentWorkStationName ?? string.Empty) });
                if (dt != null && dt.Rows.Count > 0)
                {
                    // SUM returns NULL when no rows match, and that is returned as 0; exceptions
                    // are logged and also give 0.
                    return dt.Rows[0]["charge4"] == DBNull.Value ? 0 : decimal.Parse(dt.Rows[0]["charge4"].ToString());
                }
            }
            catch(Exception e)
            {
                WriteException.Write(e);
            }
            return 0;
        }

        /// <summary>
        /// 根据用户ID,当前工作站IP，及离场事件 统计该用户今天免费离场数量
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="IP"></param>
        /// <param name="EventType"></param>
        /// <returns></returns>
        public int GetFreeOutByUserID(int UserID, string IP,int EventType)
        {
            // The single @ip parameter filters both workstationip and pavilio_name, and EventType
            // filters charging_type. With no try/catch, query errors reach the caller.
            var sql = @"select count(1) as qty from park_parking_meter m left join park_recordout o on m.check_out_id=o.id 

                            where o.user_id= "+ UserID+"  and o.workstationip=@ip and charging_type="+EventType+@"

                            and charge_time >(select max(start_time) from park_work_record where auth_user_id= "+UserID+" and end_time<'2000-01-01' and pavilio_name=@ip)";
            var dt = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@ip", IP ?? string.Empty) });
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0]["qty"] == DBNull.Value ? 0 : int.Parse(dt.Rows[0]["qty"].ToString());
            }
            return 0;
        }
        /// <summary>
        /// 根据用户ID,当前工作站IP，及离场事件 统计该用户今天减免及无牌车进场数量
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="IP"></param>
        /// <param name="EventType"></param>
        /// <returns></returns>
        public int GetOpenHandByUserID(int UserID, string IP, int EventType)
        {
            // union all yields two rows. One counts exits whose event_type is EventType or 10; the
            // other counts entries with event_type EventType. Both use the same start_time bound.
            var sql = @"select * from ( 

                           select count(1) as qty from park_recordout 

                           where user_id= " + UserID + "  and workstationip=@ip and event_type in (" + EventType + @" ,10)

                           and check_out_time >(select max(start_time) from park_work_record where auth_user_id= "+UserID+@" and end_time<'2000-01-01' and pavilio_name=@ip) 

                           union all 

                           select count(1) as qty from park_park_recordin 

                           where auth_user_id= "+UserID+"  and workstationip=@ip and event_type="+EventType+@"

                           and check_in_time >(select max(start_time) from park_work_record where auth_user_id= "+UserID+@" and end_time<'2000-01-01' and pavilio_name=@ip)) as a";
            var dt = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@ip", IP ?? string.Empty) });
            if (dt != null && dt.Rows.Count > 0)
            {
                int ret = 0;
                // Adds the two counts; for example, 3 exits and 2 entries give 5.
                for (int i = 0; i < dt.Rows.Count; i++)
                    ret += dt.Rows[i]["qty"] == DBNull.Value ? 0 : int.Parse(dt.Rows[i]["qty"].ToString());
                return ret;
            }
            return 0;
        }

        public bool HasSameRecord(int parkID, string carNO, DateTime recordOutTime)
        {
            // Matches on the exact plate and on the exit time to the second, formatted yyyy-MM-dd
            // HH:mm:ss; any matching row returns true.
            var sql = string.Format(@" select * from park_recordout where car_number=@carNO and check_out_time='{0}'", recordOutTime.ToString("yyyy-MM-dd HH:mm:ss"));
            var dt = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@carNO", carNO ?? string.Empty) });
            if (dt.Rows.Count > 0)
                return true;
            return false;
        }
    }
}
