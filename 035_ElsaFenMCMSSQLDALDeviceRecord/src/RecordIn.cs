/*
 * Reads, counts, edits and deletes vehicle entry rows in the park_park_recordin table through the
 * MSSQL helper, and turns each returned row into a park_recordin object with GetInfo. Most lookups
 * keep only rows with status=1 and sort by id descending, so the newest active entry comes first.
 * Single-record overloads map only that first row, while list overloads map every row. GetWhere
 * builds an OR chain of car_number LIKE patterns from Fun.GetWhere for approximate plate matching,
 * and EscapeText prepares each pattern. Many methods catch exceptions, log them with
 * WriteException.Write and return a default such as an empty object, null, an empty list or -1.
 */
using ElsaFen.MC.IDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Framework.DBAccess;
using Framework.IDALBase;
using Framework.Utility;
using ElsaFen.Common;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;   

namespace ElsaFen.MC.MSSQLDAL.DeviceRecord
{
    /// <summary>
    ///进场记录日志
    /// </summary>
    public class RecordIn : BaseDAL<park_recordin>, IRecordIn
    {
        /// <summary>
        /// User data-access object created once per instance; GetInfo calls it for every mapped row
        /// to look up the role of the row's auth_user_id.
        /// </summary>
        private IUser userDal = FactoryTC.CreateUser();

        #region 公共 函数

        /// <summary>
        /// 获取数据库时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerTime()
        {
            // This local clock value, passed through ReportDateTimeFormat.convertToWDSDateTime, is
            // what the method returns when the server query yields no rows.
            DateTime serverTime = ReportDateTimeFormat.convertToWDSDateTime(System.DateTime.Now);
            // Style 120 renders GETDATE() as yyyy-mm-dd hh:mi:ss text, a form DateTime.TryParse
            // can read back.
            string sql = "select CONVERT(nvarchar, GETDATE(),120)";
            DataTable recodeTb = MSSQL.GetDataTableText(sql);
            if (recodeTb.Rows.Count > 0)
            {
                string dateTime = recodeTb.Rows[0][0].ToString();
                if (DateTime.TryParse(dateTime, out serverTime))
                {
                    return serverTime;
                }
            }
            return serverTime;
        }

        /// <summary>
        /// 车辆进场记录（时间内）
        /// </summary>
        /// <param name="ParkID"></param>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        public park_recordin GetTCCarIn(int ParkID, string CarNO, DateTime dateTime)
        {
            // Builds a window of three seconds on each side of dateTime, and the query includes
            // both bounds; for example 10:00:05 gives 10:00:02 through 10:00:08.
            DateTime beginTime = dateTime.AddSeconds(-3);
            DateTime EndTime = dateTime.AddSeconds(3);
            // Starts as an empty park_recordin rather than null, so callers get an empty object
            // when nothing matches or the query throws.
            var Info= new park_recordin();
            try
            {
                //获得车的进场处理信息
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status=1 and car_number like @carNO and check_in_time >='{1}'  and check_in_time <='{2}'
                                                order by id desc", ParkID, beginTime, EndTime);

                // The plate is bound as @carNO, but the filter is LIKE, so any % or _ in CarNO
                // acts as a wildcard; a null plate is sent as an empty string.
                DataTable recordTb = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@carNO", CarNO ?? string.Empty) });
                if (recordTb.Rows.Count > 0)
                {
                    // Only the first row is mapped, which is the highest id inside the window.
                    Info = GetInfo(recordTb.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
               
            }
            return Info;

        }

        /// <summary>
        /// 获取车库内所有在场车辆
        /// </summary>
        /// <param name="parkID"></param>
        /// <returns></returns>
        public List<park_recordin> GetTCCarIn(int ParkID)
        {
           // Stays empty if the park has no active entries or if the query throws.
           var lstCarIn= new List<park_recordin>();
            try
            {
                //获得车的进场处理信息
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status='1' 
                                                order by id desc", ParkID);

                DataTable recordTb = MSSQL.GetDataTableText(sql);
                if (recordTb.Rows.Count > 0)
                {
                    // Rows are appended in id-descending order, so the newest entry is at index 0.
                    foreach (DataRow dr in recordTb.Rows )
                    {
                        lstCarIn.Add(GetInfo(dr));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);

            }
            return lstCarIn;
        }
        /// <summary>
        /// 获取车库内所有在场车辆
        /// </summary>
        /// <param name="parkID"></param>
        /// <returns></returns>
        public List<park_recordin> GetALL(int ParkID,string Filter)
        {
            // Filter is appended as raw SQL after an AND, so it must be a complete boolean
            // expression over park_park_recordin columns.
            var lstCarIn = new List<park_recordin>();
            try
            {
                //获得车的进场处理信息
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status='1'", ParkID);
                // An empty Filter adds only the ordering; for example Filter "channel_in_id=3"
                // with ParkID 1 gives "where parkid=1 and status='1' and channel_in_id=3 order by
                // id desc".
                if (Filter != "")
                {
                    sql = sql + string.Format(@" and {0} order by id desc", Filter);
                }
                else
                {
                    sql = sql+string.Format(@" order by id desc");
                }

                DataTable recordTb = MSSQL.GetDataTableText(sql);
                if (recordTb.Rows.Count > 0)
                {
                    foreach (DataRow dr in recordTb.Rows)
                    {
                        lstCarIn.Add(GetInfo(dr));
                    }
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);

            }
            return lstCarIn;
        }
        /// <summary>
        /// 车辆进场记录
        /// </summary>
        /// <param name="ParkID"></param>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        public park_recordin GetTCCarIn(int ParkID, string CarNO)
        {
            // Starts as an empty object, so a missing plate gives an empty park_recordin and not
            // null.
            var Info= new park_recordin();
            try
            {
                //获得车的进场处理信息
                string sql = string.Format(@" select * from  park_park_recordin  
                                                where parkid={0} and status=1 and car_number like @carNO 
                                                order by id desc", ParkID);

                // This is the same LIKE binding as the timed overload, but with no time window, so
                // it returns the newest active entry for the plate.
                DataTable recordTb = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@carNO", CarNO ?? string.Empty) });
                if (recordTb.Rows.Count > 0)
                {
                    Info = GetInfo(recordTb.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);

            }
            return Info;

        }

        /// <summary>
        /// 车辆进场记录
        /// </summary>
        /// <param name="ParkID"></param>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        public park_recordin GetTCCarIn(int ParkID, string CarNO, enumDeviceEntryType enumDeviceEntryType)
        {
            // Unlike the two overloads above, this one returns null when nothing matches or the
            // query throws.
            park_recordin Info = null;
            try
            {
                //获得车的进场处理信息
                string sql = @" select * from  park_park_recordin  
                                where parkid={0} and car_number like @carNO and  (channel_state={1} or channel_state={2}) and status=1
                                 order by id desc";

                DataTable recordTb;
                // For in_channel, channel_state may equal either the enum value or 5. For any
                // other type, both placeholders get the same value, so the OR reduces to a single
                // condition.
                if (enumDeviceEntryType == enumDeviceEntryType.in_channel)
                {
                    sql = string.Format(sql, ParkID, (int)enumDeviceEntryType, 5);
                }
                else
                {
                    sql = string.Format(sql, ParkID, (int)enumDeviceEntryType, (int)enumDeviceEntryType);
                }

                recordTb = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@carNO", CarNO ?? string.Empty) });
                if (recordTb.Rows.Count > 0)
                {
                    Info = GetInfo(recordTb.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);

            }
            return Info;

        }

        /// <summary>
        /// 获取模糊条件的进场记录
        /// </summary>
        /// <param name="ParkID"></param>
        /// <param name="CarNO"></param>
        /// <param name="RecordAccuracy"></param>
        /// <returns></returns>
        public park_recordin GetTCCarIn(int ParkID, string CarNO, enumDeviceEntryType enumDeviceEntryType, int RecordAccuracy)
        {
            // Returns null when no row qualifies or the query throws.
            park_recordin Info = null;
            try
            {
                //获得车的进场处理信息
                string sql = @" select * from  park_park_recordin  
                                where parkid={0} and ({1}) and  (channel_state={2} or channel_state={3}) and status=1
                                 order by id desc";
                

                DataTable recordTb = null;
                // Channel selection follows the previous overload: in_channel also accepts
                // channel_state 5, and other types match only their own value.
                if (enumDeviceEntryType == enumDeviceEntryType.in_channel)
                {
                    
                    // GetWhere fills {1} with quoted LIKE literals joined by OR. These are part of
                    // the SQL text, not bound parameters.
                    sql = string.Format(sql, ParkID, GetWhere(RecordAccuracy, CarNO), (int)enumDeviceEntryType, 5);
                }
                else
                {
                  
                    sql = string.Format(sql, ParkID, GetWhere(RecordAccuracy, CarNO), (int)enumDeviceEntryType, (int)enumDeviceEntryType);
                }

                // No parameters are passed because every value is already in the SQL text.
                recordTb = MSSQL.GetDataTableText(sql); 

                if (recordTb.Rows.Count > 0)
                {
                    foreach (DataRow dr in recordTb.Rows)
                    {
                        // Rows with an empty car_number are skipped. The first non-empty row in
                        // id-descending order is mapped, and the loop stops there.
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
                WriteException.Write(ex);

            }
            return Info;

        }

        /// <summary>
        /// 获取模糊条件的进场记录，包含
        /// </summary>
        /// <param name="ParkID"></param>
        /// <param name="CarNO"></param>
        /// <param name="RecordAccuracy"></param>
        /// <returns></returns>
        public List<park_recordin> GetTCCarIn(int ParkID, string CarNO, int RecordAccuracy)
        {
            // This overload has no try/catch, so query or mapping exceptions reach the caller
            // instead of producing an empty list.
            List<park_recordin> result = new List<park_recordin>();

            //获得车的进场处理信息
            string sql = @" select * from  park_park_recordin  where parkid={0} and status=1 and ({1})   order by check_in_time desc";

            // Unlike the other lookups, this one sorts by check_in_time descending, so the latest
            // entry time comes first whatever the id order.
            sql = string.Format(sql, ParkID, GetWhere(RecordAccuracy, CarNO));

            var recordTb = MSSQL.GetDataTableText(sql);

            if (recordTb.Rows.Count > 0)
            {
                foreach (DataRow dr in recordTb.Rows)
                {
                    // Every non-empty plate that matches any generated pattern is added, so one
                    // call can return entries for several similar plates.
                    if (dr["car_number"].ToString() != "")
                    {
                        result.Add(GetInfo(dr));
                    }
                }
            }
            return result;
        }

        #endregion

        #region 私有 函数

        /// <summary>
        /// Turns one park_park_recordin row into park_recordin. Integer columns that are DBNull
        /// become 0. id and check_in_time are parsed without a null check, so they must hold
        /// values. String columns use ToString, which turns DBNull into an empty string.
        /// </summary>
        private park_recordin GetInfo(DataRow dr)
        {
            var Info = new park_recordin();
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
            // CarType is found in the cached EnvironmentInfo.ListCardTypeInfo by register_type id.
            // A null register_type, or an id not in the list, leaves CarType null.
            Info.CarType = EnvironmentInfo.ListCardTypeInfo.FirstOrDefault(w => !dr.IsNull("register_type") && w.id == int.Parse(dr["register_type"].ToString()));
            // A null auth_user_id is passed to GetUserRole as 0; each mapped row makes its own
            // call through userDal.
            Info.UserAuth = userDal.GetUserRole(dr["auth_user_id"] == DBNull.Value ? 0 : int.Parse(dr["auth_user_id"].ToString()));

            return Info;
        }

        //获取条件
        private string GetWhere(int Accuracy, string CarNO)
        {
            // The exact plate is always the first pattern; with Accuracy 99 it is the only one.
            // CarNO may be null only in that case, because the branch below reads CarNO.Length.
            var where = " car_number like '" + EscapeText(CarNO) + "' ";
            //增加模糊查询
            if (Accuracy != 99 && CarNO.Length > Accuracy)
            {
                // Loops over suffixes of the plate that start at k, for k from 0 to Length -
                // Accuracy - 1. For example, a 7-character plate with Accuracy 5 passes the
                // suffixes starting at 0 and 1 to Fun.GetWhere.
                for (int k = 0; k < CarNO.Length - Accuracy; k++)
                {
                    //裁剪前面几位
                    var whereBefore = Fun.GetWhere(Accuracy, CarNO.Substring(k));
                    // Each item's Value is a list of patterns, and every pattern in every list is
                    // appended as another OR term; the keys are not read.
                    foreach (var pl in whereBefore)
                    {
                        var lstWhere = pl.Value;
                        foreach (var w in lstWhere)
                        {
                            where += " or car_number like '" + EscapeText(w) + "'";
                        }
                    }
                }

            }

            return where;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted LIKE literal, for example
        /// O'B becomes O''B; null is returned as null.
        /// </summary>
        private static string EscapeText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// 获取库内车辆按通道的统计
        /// </summary>
        /// <param name="ParkID">停车场ID</param>
        /// <param name="CountAllCardOnlyFlag">是否只统计会员卡</param>
        /// <returns></returns>
        public DataTable GetDeviceQtyInfo(int ParkID, bool CountAllCardOnlyFlag)
        {
            // Counts active entries per channel_in_id and returns the columns DeviceID and Qty; it
            // is joined to park_car_type through register_type.
            string sql = "select channel_in_id as DeviceID,count(1) as Qty " +
                            "from park_park_recordin r left join park_car_type t on r.register_type=t.id " +
                            "where r.status=1";

            // A ParkID of 0 or less adds no park filter, so the counts cover all parks.
            if (ParkID > 0) sql += "  AND r.ParkID =" + ParkID.ToString();

            // When the flag is false, only rows whose joined type is 2 are counted. Rows with no
            // matching park_car_type have a null t.type and are excluded.
            if (!CountAllCardOnlyFlag)
            {
                sql += " and t.type=2";
            }
            sql = sql + " group by  channel_in_id ";

            var dt = MSSQL.GetDataTableText(sql);
            return dt;
        }

        /// <summary>
        /// 按小时来统计进出场车辆数量
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetCarInOut(DateTime date)
        {
            // The range for the given day runs from its midnight to one tick before the next
            // midnight. Both comparisons are strict, so a row exactly at midnight is left out.
            var currentDate = new DateTime(date.Year, date.Month, date.Day);
            var nextDate = currentDate.AddDays(1).AddTicks(-1);
            // left(...,13) of style-20 text keeps yyyy-mm-dd hh, so the counts group by hour.
            // union all stacks the 'in' rows from entries on top of the 'out' rows from
            // park_recordout.
            var sql = @"select 'in' as groupName,count(1) as qty,left(CONVERT(varchar(100), check_in_time, 20),13) as startTime from park_park_recordin
                            where check_in_time>'{0}' and check_in_time <'{1}' 
                            group by left(CONVERT(varchar(100), check_in_time, 20),13) 
                           union all
                            select 'out' as groupName,count(1) as qty,left(CONVERT(varchar(100), check_out_time, 20),13) as startTime from park_recordout
                            where check_out_time>'{0}' and check_out_time <'{1}'
                            group by left(CONVERT(varchar(100), check_out_time, 20),13)";
            // currentDate and nextDate go into the quoted literals through string.Format's default
            // DateTime formatting, so the text follows the current culture.
            sql = string.Format(sql,currentDate,nextDate );
            var dt = MSSQL.GetDataTableText(sql);
            return dt;
        }

        public bool HasSameRecord(int parkID,string carNO,DateTime recordinTime)
        {
            // The check-in time is compared to the second using yyyy-MM-dd HH:mm:ss, and only
            // active rows count.
            var sql = string.Format(@"select id  from park_park_recordin where parkid={0} 
                                            and car_number like @carNO and check_in_time='{1}' and status=1 ", parkID, recordinTime.ToString("yyyy-MM-dd HH:mm:ss"));
            var dt = MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@carNO", carNO ?? string.Empty) });
            if (dt.Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 删除指定时间内记录
        /// </summary>
        /// <param name="parkID"></param>
        /// <returns></returns>
        public bool DeleteSameRecord(int parkID, string carNO, DateTime recordinTime)
        {
            // Deletes every active entry for the plate at or before recordinTime, not just an
            // exact-time match. It returns true when at least one row was removed.
            var sql = string.Format(@"delete  from park_park_recordin where parkid={0} 
                                            and car_number like @carNO and check_in_time<='{1}' and status=1 ", parkID, recordinTime.ToString("yyyy-MM-dd HH:mm:ss"));
            var result = MSSQL.ExecuteNonQueryText(sql, new SqlParameter[] { new SqlParameter("@carNO", carNO ?? string.Empty) });
            return result > 0;
        }
        public bool Edit(park_recordin Info)
        {
            bool result = false;
            // Time, status, channel and march values are formatted into the SQL text as quoted
            // strings. Name, photo path, plate and register type are bound parameters. HasMarch is
            // written as 1 or 0.
            string sql = string.Format(@"update park_park_recordin set 
                                                            check_in_time='{0}', 
                                                            status='{1}',
                                                            channel_state='{2}',
                                                            channel_in_id='{3}',
                                                            channel_in_name=@channelInName,
                                                            photo_path_in=@photoPathIn,
                                                            has_march='{4}',
                                                            car_number=@carNumber,
                                                            register_type=@registerType
                                                            where id={5}", Info.check_in_time, Info.status
                                                                        , Info.channel_state, Info.channel_in_id
                                                                        , Info.HasMarch ? 1 : 0, Info.id);
            // Info.CarType must not be null, because its id is read here for @registerType.
            var parameters = new SqlParameter[]
            {
                new SqlParameter("@channelInName", Info.channel_in_Name ?? string.Empty),
                new SqlParameter("@photoPathIn", Info.photo_path_in ?? string.Empty),
                new SqlParameter("@carNumber", Info.car_number ?? string.Empty),
                new SqlParameter("@registerType", Info.CarType.id)
            };
            result = MSSQL.ExecuteNonQueryText(sql, parameters) > 0;
            // Logs the full SQL text and the outcome; the result is true when the row with Info.id
            // was updated.
            WriteException.PrintLog("update carNO:" + sql + ",ret:" + result.ToString());
            return result;
        }
        
        /// <summary>
        /// 是否有相同用户的车辆在场
        /// </summary>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        public bool Person_HasCarInPark(string CarNO)
        {
            try
            {
                // Counts active entries whose plate differs from CarNO but belongs to a person_id
                // that park_car_number links to CarNO. Two plates of the same person would make
                // the other one count.
                var sql = @"select count(1) as qty from park_park_recordin where parkid is not null and status=1 and car_number<>@carNO and car_number in(  
                                select car_number from park_car_number where person_id in (
                                    select person_id from park_car_number where car_number=@carNO))";
                var dt=Framework.DBAccess.MSSQL.GetDataTableText(sql, new SqlParameter[] { new SqlParameter("@carNO", CarNO ?? string.Empty) });
                // Returns true only when that count is above zero. Exceptions are logged and also
                // produce false.
                if (dt != null && dt.Rows.Count > 0 && dt.Rows[0] != null && int.Parse(dt.Rows[0]["qty"].ToString()) > 0)
                {
                    return true;
                }
            }
            catch(Exception e)
            {
                WriteException.Write(e);
            }
            
            return false;
        }


        /// <summary>
        /// 删除入场信息
        /// </summary>
        /// <param name="ID">记录ID</param>
        /// <returns></returns>
        public int Delete(int ID)
        {
            try
            {
                // Returns the number of rows affected, usually 0 or 1 for an id, or -1 if the
                // statement throws.
                string sql = string.Format("delete  from park_park_recordin where  id='{0}' ", ID);
                int i = MSSQL.ExecuteNonQueryText(sql);
                WriteException.PrintLog("delete recordin return:" + i.ToString() + ",sql:" + sql);
                return i;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return -1;
        }


        /// <summary>
        ///  删除当前记录
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int DeleteSameRecord(park_recordin info)
        {
            try
            {

                // Deletes older active duplicates of the given entry: same park, plate (LIKE) and
                // channel_state, an earlier check_in_time, and a different id. Rows with
                // channel_state 5 are never removed.
                var sql = string.Format(@"delete  from park_park_recordin where parkid={0} 
                                            and car_number like @carNO
                                            and channel_state<>5 
                                            and channel_state={1} 
                                            and check_in_time<'{2}' 
                                            and id<>'{3}' 
                                            and status=1 ", info.ParkID
                                            , info.channel_state, info.check_in_time.ToString("yyyy-MM-dd HH:mm:ss")
                                            , info.id);
                var result = MSSQL.ExecuteNonQueryText(sql, new SqlParameter[] { new SqlParameter("@carNO", info.car_number ?? string.Empty) });
                // Logs the plate, the number of rows deleted and the SQL, then returns that
                // number; -1 means an exception was logged.
                WriteException.PrintLog("update carNO:" + info.car_number + ",deletecount:" + result.ToString() + sql);
                return result;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return -1;
        }
        #endregion
    }
}
