/*
 * Reads parking tables for an operator's current shift: cash received, metered exits of one
 * charging type, and exits plus entries of one event type, each counted from a shift start found
 * in park_work_record rows with end_time before 2000-01-01. It also checks for an exit with the
 * same plate and time. Queries are built as text, with strings passed through EscapeSql.
 */
using Framework.DBAccess;
using System;
using System.Data;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.PostgresDAL.DeviceRecord
{
    public class RecordOut : BaseDAL<park_recordout>, IRecordOut
    {
        /// <summary>
        /// 获取用户当前班次现金金额
        /// </summary>
        /// <returns></returns>
        public decimal GetUserCharge4(int UserID)
        {
            try
            {
                // Sums receive_amount over meter rows whose exit belongs to the user and was
                // charged after the earliest matching shift start at this workstation name.
                string sql = @"select sum(receive_amount) as charge4 
	                                from park_parking_meter m 
	                                left join park_recordout o on m.check_out_id=o.id 
	                                where o.user_id= {0} and charge_time >
		                                (select min(start_time) 
			                                from park_work_record 
			                                where auth_user_id= {0} and end_time<'2000-01-01' and pavilio_name = '" + EscapeSql(EnvironmentInfo.CurrentWorkStationName) + "')";

                // Both {0} slots get UserID; the station name is joined in before formatting, so a
                // brace in it makes Format throw, which the catch turns into 0.
                sql = string.Format(sql, UserID);

                DataTable dt = Postgres.GetDataTableText(sql);

                if (dt != null && dt.Rows.Count > 0)
                {

                    // SUM yields NULL when nothing matches, which maps to 0.
                    return dt.Rows[0]["charge4"] == DBNull.Value ? 0 : decimal.Parse(dt.Rows[0]["charge4"].ToString());

                }
            }
            catch (Exception ex)
            {
                // Any database or parse failure is logged and the method returns 0.
                Framework.Utility.WriteException.Write(ex);
            }
            return 0;
        }

        /// <summary>
        /// 获用户当前班次收费车辆数
        /// </summary>
        /// <returns></returns>
        public int GetFreeOutByUserID(int UserID, string IP, int EventType)
        {
            // Counts this user's metered exits at this IP with charging_type equal to EventType
            // since the latest shift start; the IP is also matched against pavilio_name. There is
            // no try/catch here, so errors reach the caller.
            string sql = @"select count(1) as qty from park_parking_meter m left join park_recordout o on m.check_out_id=o.id 

                            where o.user_id= " + UserID + @"  and o.workstationip='" + EscapeSql(IP) + @"' and charging_type=" + EventType + @"

                            and charge_time >(select max(start_time) from park_work_record where auth_user_id= " + UserID + @" and end_time<'2000-01-01' and pavilio_name='" + EscapeSql(IP) + @"')";
            DataTable dt = Postgres.GetDataTableText(sql);

            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0]["qty"] == DBNull.Value ? 0 : int.Parse(dt.Rows[0]["qty"].ToString());

            }
            return 0;
        }

        /// <summary>
        /// 获用户当前班次收费车辆数
        /// </summary>
        /// <returns></returns>
        public int GetOpenHandByUserID(int UserID, string IP, int EventType)
        {
            // One count comes from exits with event_type EventType or 10, the other from entries
            // with event_type EventType only.
            string sql = @"select * from ( 

                           select count(1) as qty from park_recordout 

                           where user_id= " + UserID + @"  and workstationip='" + EscapeSql(IP) + @"' and event_type in (" + EventType + @" ,10)

                           and check_out_time >(select max(start_time) from park_work_record where auth_user_id= " + UserID + @" and end_time<'2000-01-01' and pavilio_name='" + EscapeSql(IP) + @"') 

                           union all 

                           select count(1) as qty from park_park_recordin 

                           where auth_user_id= " + UserID + @"  and workstationip='" + EscapeSql(IP) + @"' and event_type=" + EventType + @"

                           and check_in_time >(select max(start_time) from park_work_record where auth_user_id= " + UserID + @" and end_time<'2000-01-01' and pavilio_name='" + EscapeSql(IP) + @"')) as a";
            DataTable dt = Postgres.GetDataTableText(sql);

            if (dt != null && dt.Rows.Count > 0)
            {
                int ret = 0;
                // Adds the two counts, e.g. 3 exits plus 2 entries give 5; union all keeps equal
                // counts such as 2 and 2 as two rows, where union would merge them into one.
                for (int i = 0; i < dt.Rows.Count; i++)
                    ret += dt.Rows[i]["qty"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[i]["qty"]);
                return ret;

            }
            return 0;
        }
        /// <summary>
        /// 是否在场内已有同时间同车牌记录
        /// </summary>
        /// <param name="recordin"></param>
        /// <returns></returns>
        public bool HasSameRecord(int parkID, string carNO, DateTime recordOutTime)
        {
            // A match needs the same car_number and a check_out_time equal to recordOutTime
            // formatted to whole seconds.
            string sql = string.Format(" select * from park_recordout where car_number='{0}' and check_out_time='{1}'",
                EscapeSql(carNO), recordOutTime.ToString("yyyy-MM-dd HH:mm:ss"));

            DataTable dt = Postgres.GetDataTableText(sql);
            if (dt.Rows.Count > 0)
                return true;
            return false;

        }

        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside its quoted literal, so A'B becomes
            // A''B; null stays null and concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
