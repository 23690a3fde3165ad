/*
 * Reads, updates and deletes parking entry records in the park_park_recordin table of a Postgres
 * database, and answers related questions such as server time, per-camera counts, hourly in/out
 * traffic and whether a person's linked plates are already in the park. Each method builds its SQL
 * text with string.Format, runs it through Postgres.GetDataTableText or
 * Postgres.ExecuteNonQueryText, and the reading methods turn rows into park_recordin objects
 * through the shared GetInfo mapper. Text values placed inside quoted literals go through
 * EscapeSql, and GetWhere supplies the plate-matching condition for the overloads that take a
 * record accuracy. Most methods log exceptions and return an empty, null or -1 result instead of
 * throwing.
 */
using Framework.DBAccess;
using Framework.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Channels;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.PostgresDAL.DeviceRecord
{
    public class RecordIn : BaseDAL<park_recordin>, IRecordIn
    {
        /// <summary>
        /// Created once per instance from FactoryTC and used only by GetInfo to resolve the role of
        /// the user in each row's auth_user_id column.
        /// </summary>
        IUser userDal = FactoryTC.CreateUser();
        /// <summary>
        /// 返回SqlServer服务器时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerTime()
        {
            // Fallback value built from the local clock through the reporting date helper; the
            // database value replaces it when the query returns a parsable row.
            DateTime serverTime = Framework.Utility.ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            // now() cast to timestamp(0) without time zone drops fractional seconds and the
            // offset, so the text parses as a plain local DateTime.
            string sql = @"select now()::timestamp(0)without time zone";
            DataTable dt = Postgres.GetDataTableText(sql);
            if (dt.Rows.Count > 0)
            {
                if (DateTime.TryParse(dt.Rows[0][0].ToString(), out serverTime))
                {
                    return serverTime;
                }
            }
            // Reached when the query returned no row or the first cell did not parse.
            return serverTime;


        }



        /// <summary>
        /// 根据指定的停车场获取进场记录
        /// </summary>
        /// <returns></returns>
        public List<ElsaFen.Common.Entities.park_recordin> GetTCCarIn(int ParkID)
        {
            List<park_recordin> listInfo = new List<park_recordin>();
            try
            {
                // Only rows with status 1 are read, newest id first. ParkID is an int, so it is
                // formatted straight into the text.
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status='1' 
                                                order by id desc", ParkID);
                DataTable dt = Postgres.GetDataTableText(sql);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        listInfo.Add(GetInfo(dr));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the list built so far is returned, so a failure in
                // GetInfo midway yields a partial list rather than an error.
                Framework.Utility.WriteException.Write(ex);

            }
            return listInfo;
        }



        /// <summary>
        ///  获取全部信息 ，包含注销
        /// </summary>
        /// <returns></returns>
        public List<park_recordin> GetALL(int ParkID, string Filter)
        {
            List<park_recordin> listInfo = new List<park_recordin>();
            try
            {
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status='1'", ParkID);
                // Filter is appended verbatim after "and", so it must be a complete SQL condition
                // over park_park_recordin columns; an empty string adds only the ordering.
                if (Filter != "")
                {
                    sql = sql + string.Format(@" and {0} order by id desc", Filter);
                }
                else
                {
                    sql = sql + string.Format(@" order by id desc");
                }
                DataTable dt = Postgres.GetDataTableText(sql);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        listInfo.Add(GetInfo(dr));
                    }
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);

            }
            return listInfo;
        }
        /// <summary>
        /// 根据指定的停车场和车牌号获取车辆入场信息
        /// </summary>
        /// <returns></returns>
        public ElsaFen.Common.Entities.park_recordin GetTCCarIn(int ParkID, string CarNO)
        {
            ElsaFen.Common.Entities.park_recordin Info = new park_recordin();
            try
            {
                // LIKE is used with the escaped plate, so EscapeSql only doubles single quotes and
                // any % or _ in CarNO still acts as a wildcard. The newest matching id is taken.
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status=1 and car_number like '{1}' 
                                                order by id desc", ParkID, EscapeSql(CarNO));
                DataTable dt = Postgres.GetDataTableText(sql);
                if (dt.Rows.Count > 0)
                {
                    Info = GetInfo(dt.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);

            }
            // When nothing matches, this returns a new, empty park_recordin rather than null,
            // unlike the overloads that take an entry type.
            return Info;
        }
        /// <summary>
        /// 根据指定的停车场和车牌号获取车辆入场信息
        /// </summary>
        /// <returns></returns>
        public park_recordin GetTCCarIn(int ParkID, string CarNO, DateTime dateTime)
        {
            // The match window is three seconds either side, inclusive: for a dateTime of 10:00:05
            // the query accepts check_in_time from 10:00:02 through 10:00:08.
            DateTime dateTime2 = dateTime.AddSeconds(-3);
            DateTime dateTime3 = dateTime.AddSeconds(3);
            ElsaFen.Common.Entities.park_recordin Info = new park_recordin();
            try
            {
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status=1 and car_number like '{1}' and check_in_time >='{2}'  and check_in_time <='{3}'
                                                order by id desc", ParkID, EscapeSql(CarNO), dateTime2, dateTime3);
                DataTable dt = Postgres.GetDataTableText(sql);
                if (dt.Rows.Count > 0)
                {
                    Info = GetInfo(dt.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);

            }
            return Info;
        }

        /// <summary>
        /// 根据指定的停车场和车牌号获取车辆入场信息
        /// </summary>
        /// <returns></returns>
        public ElsaFen.Common.Entities.park_recordin GetTCCarIn(int ParkID, string CarNO, enumDeviceEntryType enumDeviceEntryType)
        {
            ElsaFen.Common.Entities.park_recordin Info = null;
            try
            {
                // The template leaves the plate condition and two channel_state values open; the
                // channel_state test is written as an OR so one template serves both branches
                // below.
                string sql = @" select * from  park_park_recordin  
                                where parkid={0} and car_number like '{1}' and  (channel_state={2} or channel_state={3}) and status=1 ";
                // CardOut also matches rows stored with the LongCardOut state; every other entry
                // type repeats its own value in both slots, so the OR reduces to a single
                // equality.
                if (enumDeviceEntryType == enumDeviceEntryType.CardOut)
                {
                    sql = string.Format(sql, ParkID, EscapeSql(CarNO), (int)enumDeviceEntryType, (int)enumDeviceEntryType.LongCardOut);
                }
                else
                {
                    sql = string.Format(sql, ParkID, EscapeSql(CarNO), (int)enumDeviceEntryType, (int)enumDeviceEntryType);
                }

                DataTable dt = Postgres.GetDataTableText(sql);
                if (dt.Rows.Count > 0)
                {
                    Info = GetInfo(dt.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);

            }
            // Returns null when no row matches or an exception was logged.
            return Info;
        }

        /// <summary>
        /// 根据指定的停车场和车牌号获取车辆入场信息
        /// </summary>
        /// <returns></returns>
        public List<park_recordin> GetTCCarIn(int ParkID, string CarNO, int RecordAccuracy)
        {
            List<park_recordin> listInfo = new List<park_recordin>();
            // Rows are ordered by check_in_time, not by id, and the plate condition comes from
            // GetWhere so near-matching plates are included as OR alternatives.
            string sql = " select * from  park_park_recordin  where parkid={0} and status=1 and ({1})   order by check_in_time desc";
            sql = string.Format(sql, ParkID, GetWhere(RecordAccuracy, CarNO));
            // This overload has no try/catch, so database or mapping errors reach the caller.
            DataTable dt = Postgres.GetDataTableText(sql);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows whose car_number is empty are dropped even if they satisfied one of the
                    // LIKE patterns.
                    if (dr["car_number"].ToString() != "")
                    {
                        listInfo.Add(GetInfo(dr));
                    }
                }
            }
            return listInfo;
        }

        /// <summary>
        /// 根据指定的停车场和车牌号获取车辆入场信息
        /// </summary>
        /// <returns></returns>
        public park_recordin GetTCCarIn(int ParkID, string CarNO, ElsaFen.Common.Model.Enum.enumDeviceEntryType enumDeviceEntryType, int RecordAccuracy)
        {
            park_recordin Info = null;
            try
            {
                // Combines the fuzzy plate condition from GetWhere with the same channel_state
                // rule as the enum-only overload, newest id first.
                string sql = @" select * from  park_park_recordin  
                                where parkid={0} and ({1}) and  (channel_state={2} or channel_state={3}) and status=1
                                 order by id desc";
                if (enumDeviceEntryType == enumDeviceEntryType.CardOut)
                {
                    sql = string.Format(sql, ParkID, GetWhere(RecordAccuracy, CarNO), (int)enumDeviceEntryType, (int)enumDeviceEntryType.LongCardOut);
                }
                else
                {
                    sql = string.Format(sql, ParkID, GetWhere(RecordAccuracy, CarNO), (int)enumDeviceEntryType, (int)enumDeviceEntryType);
                }

                DataTable dt = Postgres.GetDataTableText(sql);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Takes the first row, in id-descending order, that has a non-empty plate;
                        // the break stops at that one record.
                        if (dr["car_number"].ToString() != "")
                        {
                            Info = GetInfo(dr);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);

            }
            return Info;
        }

        /// <summary>
        /// 返回RecordIn实体信息
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private park_recordin GetInfo(DataRow dr)
        {
            // Maps one row to an entity. Nullable integer columns become 0, but id and
            // check_in_time are parsed without a null check, so a null there throws and the
            // calling method's exception handling applies.
            ElsaFen.Common.Entities.park_recordin Info = new ElsaFen.Common.Entities.park_recordin();
            Info.ParkID = dr.IsNull("parkid") ? 0 : int.Parse(dr["parkid"].ToString());
            Info.id = int.Parse(dr["id"].ToString());
            Info.channel_in_id = dr.IsNull("channel_in_id") ? 0 : int.Parse(dr["channel_in_id"].ToString());
            Info.channel_state = dr.IsNull("channel_state") ? 0 : int.Parse(dr["channel_state"].ToString());
            Info.event_type = dr.IsNull("event_type") ? 0 : int.Parse(dr["event_type"].ToString());
            Info.status = dr.IsNull("status") ? 0 : int.Parse(dr["status"].ToString());
            Info.manual_process_id = dr.IsNull("manual_process_id") ? 0 : int.Parse(dr["manual_process_id"].ToString());
            Info.car_number = dr["car_number"].ToString();
            Info.channel_in_Name = dr["channel_in_name"].ToString();

            Info.check_in_time = DateTime.Parse(dr["check_in_time"].ToString());
            Info.photo_path_in = dr["photo_path_in"].ToString();
            Info.WorkStationIP = dr["WorkStationIP"].ToString();

            Info.remark = dr["remark"].ToString();

            // The car type is looked up in the in-memory EnvironmentInfo.ListCardTypeInfo list by
            // register_type; it stays null when the column is null or no entry has that id.
            Info.CarType = ElsaFen.Common.Entities.EnvironmentInfo.ListCardTypeInfo.FirstOrDefault(v => !dr.IsNull("register_type") && v.id == int.Parse(dr["register_type"].ToString()));
            // A null auth_user_id is passed as 0 to GetUserRole, so every row triggers a role
            // lookup.
            Info.UserAuth = userDal.GetUserRole((dr["auth_user_id"] == DBNull.Value) ? 0 : int.Parse(dr["auth_user_id"].ToString()));
            return Info;
        }

        /// <summary>
        /// Builds an OR-joined set of LIKE conditions for a plate: the exact escaped plate first,
        /// then every pattern produced by ElsaFen.Common.Fun.GetWhere.
        /// </summary>
        private string GetWhere(int Accuracy, string CarNO)
        {
            string sql = " car_number like '" + EscapeSql(CarNO) + "' ";
            // Extra patterns are added only when Accuracy is not 99 and the plate is longer than
            // Accuracy; otherwise the condition is just the exact plate.
            if (Accuracy != 99 && CarNO.Length > Accuracy)
            {

                // Runs CarNO.Length - Accuracy times, each pass starting one character later. For
                // a 7-character plate and Accuracy 5, i takes 0 and 1, passing the whole plate and
                // then its last 6 characters to Fun.GetWhere.
                for (int i = 0; i < CarNO.Length - Accuracy; i++)
                {
                    Dictionary<int, List<string>> listFrist = ElsaFen.Common.Fun.GetWhere(Accuracy, CarNO.Substring(i));
                    Dictionary<int, List<string>> listEnd = ElsaFen.Common.Fun.GetWhere(Accuracy, CarNO.Substring(0,CarNO.Length - i));
                    
                    // Every string in every list of the returned dictionary becomes one more OR'd
                    // LIKE term, escaped the same way as the exact plate.
                    foreach (KeyValuePair<int, List<string>> pair in listFrist)
                    {
                        List<string> value = pair.Value;
                        foreach (string item in value)
                        {
                            sql = sql + " or car_number like '" + EscapeSql(item) + "'";
                        }
                    }
                }


            }
            return sql;
        }

        /// <summary>
        /// 获取当前有效车辆按摄像机分组统计信息 注意:统计状态是在场的月临卡不会被统计
        /// </summary>
        /// <param name="ParkID"></param>
        public DataTable GetDeviceQtyInfo(int ParkID, bool CountAllCardOnlyFlag)
        {
            // Counts active rows (status 1) per entry channel. The left join keeps records whose
            // register_type has no park_car_type row, so they are still counted when no type
            // filter is added.
            string sql = @"select channel_in_id as DeviceID,count(1) as Qty 
                            from park_park_recordin r left join park_car_type t on r.register_type=t.id 
                            where r.status=1";

            // A ParkID of 0 or less skips the park filter, so counts cover all parks.
            if (ParkID > 0) sql += @"  AND r.ParkID =" + ParkID.ToString();

            //只返回月卡临时卡
            if (!CountAllCardOnlyFlag)
            {
                // This filter tests a column of the joined table, so records with no matching
                // park_car_type row are excluded along with those of any other type.
                sql += @" and t.type=2";
            }

            sql += " group by  channel_in_id ";

            DataTable dtRst = Postgres.GetDataTableText(sql);

            return dtRst;

        }

        /// <summary>
        /// 获取车辆进出信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetCarInOut(DateTime date)
        {
            // dateStart is midnight of the given day and dateEnd is one tick before the next
            // midnight; time of day in the argument is ignored.
            DateTime dateStart = new DateTime(date.Year, date.Month, date.Day);
            DateTime dateEnd = dateStart.AddDays(1).AddTicks(-1);

            // Two hourly counts are stacked: 'in' from park_park_recordin by check_in_time and
            // 'out' from park_recordout by check_out_time, both keyed by 'YY-MM-DD HH24'. An entry
            // at 14:35 falls in the bucket ending ' 14'. Hours with no traffic produce no row, and
            // the comparisons are strict, so a time of exactly midnight is not counted.
            string sql = @"select 'in' as groupName,count(1) as qty,to_char(check_in_time,'YY-MM-DD HH24') as startTime from park_park_recordin
                            where check_in_time>'{0}' and check_in_time <'{1}' 
                            group by to_char(check_in_time,'YY-MM-DD HH24') 
                           union all
                            select 'out' as groupName,count(1) as qty,to_char(check_out_time,'YY-MM-DD HH24') as startTime from park_recordout
                            where check_out_time>'{0}' and check_out_time <'{1}'
                            group by to_char(check_out_time,'YY-MM-DD HH24')";

            sql = string.Format(sql, dateStart, dateEnd);


            DataTable dt = Postgres.GetDataTableText(sql);


            return dt;
        }

        /// <summary>
        /// 是否在场内已有同时间同车牌记录
        /// </summary>
        /// <param name="recordin"></param>
        /// <returns></returns>
        public bool HasSameRecord(int parkID, string carNO, DateTime recordinTime)
        {
            // Requires an exact match on check_in_time at whole-second precision, the time written
            // as yyyy-MM-dd HH:mm:ss, among active records of the park.
            string sql = string.Format(@"select id  from park_park_recordin where parkid={0} 
                                            and car_number like '{1}' and check_in_time='{2}' and status=1 ",
                                            parkID, EscapeSql(carNO), recordinTime.ToString("yyyy-MM-dd HH:mm:ss"));

            DataTable dt = Postgres.GetDataTableText(sql);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否在场内已有同时间同车牌记录
        /// </summary>
        /// <param name="recordin"></param>
        /// <returns></returns>
        public bool DeleteSameRecord(int parkID, string carNO, DateTime recordinTime)
        {
            // Deletes every active record of this plate in the park whose check_in_time is at or
            // before recordinTime, not only records at exactly that time.
            string sql = string.Format(@"delete  from park_park_recordin where parkid={0} 
                                            and car_number like '{1}' and check_in_time<='{2}' and status=1 ",
                                            parkID, EscapeSql(carNO), recordinTime.ToString("yyyy-MM-dd HH:mm:ss"));

            int obj = Postgres.ExecuteNonQueryText(sql);


            // True when at least one row was deleted; this overload has no try/catch, so database
            // errors reach the caller.
            if (obj > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改入场记录信息
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool Edit(park_recordin Info)
        {
            bool flag = false;
            // Placeholders are not in argument order: {8} is Info.id in the WHERE clause and {9}
            // is Info.CarType.id for register_type. CarType must not be null, because its id is
            // read before the SQL is built.
            string sql = string.Format(@"update park_park_recordin set 
                                                            check_in_time='{0}', 
                                                            status='{1}',
                                                            channel_state='{2}',
                                                            channel_in_id='{3}',
                                                            channel_in_name='{4}',
                                                            photo_path_in='{5}',
                                                            has_march='{6}',
                                                            car_number='{7}',
                                                            register_type='{9}'
                                                            where id={8}",
               Info.check_in_time,
                   Info.status,
                   Info.channel_state,
                   Info.channel_in_id,
                    EscapeSql(Info.channel_in_Name),
                   EscapeSql(Info.photo_path_in),
                   Info.HasMarch ? 1 : 0,
                   EscapeSql(Info.car_number),
                   Info.id,
                   Info.CarType.id
               );
            // Success means at least one row changed; the full SQL text and the result are written
            // to the log.
            flag = Postgres.ExecuteNonQueryText(sql) > 0;
            Framework.Utility.WriteException.PrintLog("update carNO:" + sql + ",ret:" + flag.ToString());
            return flag;

        }


        /// <summary>
        ///  通行证信息
        /// </summary>
        /// <returns>存在 true;不存在 false</returns>
        public bool Person_HasCarInPark(string CarNO)
        {
            try
            {
                // Counts active in-park records (parkid not null) for plates other than CarNO that
                // belong, through park_car_number, to any person who owns CarNO.
                string sql = @"select count(1) as qty from park_park_recordin where parkid is not null and status=1 and car_number<>'{0}' and car_number in(  
                                select car_number from park_car_number where person_id in (
                                    select person_id from park_car_number where car_number='{0}'))";

                sql = string.Format(sql, EscapeSql(CarNO));

                DataTable dtc = Postgres.GetDataTableText(sql);
                // The capacity check below runs only when at least one other linked plate is in
                // the park.
                if (dtc != null && dtc.Rows.Count > 0 && dtc.Rows[0] != null && int.Parse(dtc.Rows[0]["qty"].ToString()) > 0)//关联车牌有在场的
                {

                    // Counts that person's registered plates grouped by parking_lot; only the
                    // first row of the grouped result is compared below.
                    sql = @" select count(1) qty from park_car_number where person_id in (
                                    select person_id from park_car_number where car_number='{0}')  group by parking_lot ";


                    sql = string.Format(sql, EscapeSql(CarNO));

                    DataTable dtp = Postgres.GetDataTableText(sql);
                    if (dtp != null && dtp.Rows.Count > 0 && dtp.Rows[0] != null && int.Parse(dtp.Rows[0]["qty"].ToString()) > 0)//关联车辆在场数超过通行证车辆数
                    {
                        // True only when in-park linked plates outnumber that count. Example: with
                        // 2 other plates in the park and a first-group count of 1 the result is
                        // true; with a count of 2 it is false.
                        if (int.Parse(dtc.Rows[0]["qty"].ToString()) > int.Parse(dtp.Rows[0]["qty"].ToString()))
                            return true;

                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and the method falls through to false.
                Framework.Utility.WriteException.Write(ex);
            }
            return false;
        }


        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int Delete(int ID)
        {
            try
            {
                // Returns the number of rows deleted, 0 when the id does not exist, and -1 when an
                // exception was logged; the SQL and result are logged either way.
                string sql = string.Format(@"delete  from park_park_recordin where  id='{0}' ", ID);
                int flag = Postgres.ExecuteNonQueryText(sql);
                Framework.Utility.WriteException.PrintLog("delete recordin return:" + flag.ToString() + ",sql:" + sql);
                return flag;
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);

            }
            return -1;
        }

        /// <summary>
        /// 是否在场内已有同时间同车牌记录
        /// </summary>
        /// <param name="recordin"></param>
        /// <returns></returns>
        public int DeleteSameRecord(park_recordin info)
        {
            try
            {
                // Removes older duplicates of this entry: active records in the same park with the
                // same plate pattern and the same channel_state, excluding channel_state 5,
                // checked in strictly before info.check_in_time, and not the record whose id is
                // info.id.
                string sql = string.Format(@"delete  from park_park_recordin where parkid={0} 
                                            and car_number like '{1}'
                                            and channel_state<>5 
                                            and channel_state={2} 
                                            and check_in_time<'{3}' 
                                            and id<>'{4}' 
                                            and status=1 ",
                                             info.ParkID, EscapeSql(info.car_number),
                                             info.channel_state, info.check_in_time.ToString("yyyy-MM-dd HH:mm:ss"),
                                             info.id);

                int flag = Postgres.ExecuteNonQueryText(sql);

                Framework.Utility.WriteException.PrintLog("update carNO:" + info.car_number + ",deletecount:" + flag.ToString() + sql);
                // Returns the number of deleted rows, or -1 after a logged exception.
                return flag;


            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }



            return -1;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal; null stays null,
        /// and LIKE wildcards and other characters pass through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
