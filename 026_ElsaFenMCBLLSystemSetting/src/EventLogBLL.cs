/*
 * Reads, writes and deletes event log records through a single static IEventLog data object,
 * mixing entity calls with query strings. Query methods pass parameters in a Hashtable keyed by
 * name, with a colon prefix for the entity-query and delete paths and an @ prefix for the
 * DataTable path. The short CreateLog overload stamps each record with the current workstation and
 * the user name held by LoginManagement, so it records whoever logged in last.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using System.Collections.Generic;
    using Framework.Global.Enviroment;
    using ElsaFen.Common.Entities;
    using ElsaFen.MC.IDAL;
    using System.Data;
    using Framework.Utility;
    using System.Collections;
    using ElsaFen.MC.BLL.HR;

    public static class EventLogBLL
    {
        /// <summary>
        /// Created once when the class is first used and shared by every method.
        /// </summary>
        private static IEventLog logDal = FactoryTC.CreateEventLog();

        /// <summary>
        /// 获取所有事件日志
        /// </summary>
        /// <returns></returns>
        public static List<EventLog> GetAllLogs()
        {
            return new List<EventLog>(logDal.FindAll());
        }

        /// <summary>
        /// 获取所有事件日志
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAll()
        {
            string sql = "select * from event_log";

            return logDal.ExecuteDataSet(sql, null).Tables[0];
        }
        /// <summary>
        /// 按照时间查找日志
        /// </summary>
        /// <param name="startDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <returns></returns>
        public static List<EventLog> GetLogsByDate(System.DateTime startDate, System.DateTime endDate)
        {

            // Both bounds are inclusive, so a log stamped exactly at endDate is returned.
            string sql = " from event_log l where l.opt_time >= :startDate and l.opt_time <= :endDate ";

            Hashtable hash = new Hashtable();
            hash.Add("startDate", startDate);
            hash.Add("endDate", endDate);

            return new List<EventLog>(logDal.GetEntities(sql, hash));
        }

        /// <summary>
        /// 按照时间查询日志并生成datatable
        /// </summary>
        /// <param name="Operator"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static DataTable GetlogsTableByDate(string Operator, System.DateTime startDate, System.DateTime endDate)
        {
            // Operator must not be null, since it is trimmed; a whitespace-only Operator adds no
            // user condition, while a non-empty one is bound untrimmed to @userName.
            string sql = " select * from event_log where opt_time >= @startDate and opt_time <= @endDate ";

            //限定查询条件
            if (!string.IsNullOrEmpty(Operator.Trim()))
            {
                sql = sql + " and user_name=@userName";
            }

            // Rows come back oldest first; the clause and the @userName parameter are added under
            // the same condition so the two stay in step.
            sql += " order by opt_time ";

            Hashtable hash = new Hashtable();
            hash.Add("@startDate", startDate);
            hash.Add("@endDate", endDate);
            if (!string.IsNullOrEmpty(Operator.Trim()))
            {
                hash.Add("@userName", Operator);
            }

            return logDal.ExecuteDataSet(sql, hash).Tables[0];
        }

        /// <summary>
        /// 创建日志信息
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public static bool CreateLog(EventLog log)
        {
            if (log == null)
                return false;

            // Success means Create returned a non-null object; a null log is refused before
            // reaching the data layer.
            return logDal.Create(log) == null ? false : true;
        }

        /// <summary>
        /// 创建日志必填信息
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="Type">操作类型</param>
        /// <param name="message">备注信息</param>
        /// <returns></returns>
        public static bool CreateLog(string tableName, string Type, string message)
        {
            // opt_time is the current local time passed through convertToWDSDateTime, and
            // user_name is empty or null when no login has run.
            EventLog log = new EventLog()
            {
                workingstation_ip = EnvironmentInfo.CurrentWorkStationName,
                opt_permission_name = tableName,
                user_name = LoginManagement.CurrentLoginUserName,
                remark = message,
                type = Type,
                opt_time = ReportDateTimeFormat.convertToWDSDateTime(System.DateTime.Now),
            };
            return logDal.Create(log) == null ? false : true;
        }

        /// <summary>
        /// 删除指定日志
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public static ErrorCode DeleteLog(EventLog log)
        {
            try
            {
                // An id that no longer exists yields NOT_HAVE_DATA without calling Delete; a null
                // log throws inside the try and comes back as DATAERROR.
                if (GetLogByID(log.id) == null)
                {
                    return ErrorCode.NOT_HAVE_DATA;
                }

                return logDal.Delete(log) ? ErrorCode.SUCCESS : ErrorCode.DATAERROR;
            }
            catch
            {
                return ErrorCode.DATAERROR;
            }
        }

        /// <summary>
        /// 删除指定时间段内的日志
        /// </summary>
        /// <param name="startDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <returns></returns>
        public static int DeleteLog(System.DateTime startDate, System.DateTime endDate)
        {
            // Both ends are inclusive; the returned int is whatever CreateSQLQuery reports for the
            // statement.
            string hsql = " delete from event_log where opt_time >= :startDate and opt_time<= :endDate ";

            Hashtable hash = new Hashtable();
            hash.Add("startDate", startDate);
            hash.Add("endDate", endDate);

            return logDal.CreateSQLQuery(hsql, hash);
        }
        /// <summary>
        /// 清空指定时间的日志
        /// </summary>
        /// <param name="endDate">结束时间</param>
        /// <returns></returns>
        public static int DeleteLog(System.DateTime endDate)
        {
            // Strict less-than: logs stamped exactly at endDate survive, e.g. an endDate at
            // midnight keeps entries from midnight on.
            string hsql = " delete from event_log where opt_time<:endDate";

            Hashtable hash = new Hashtable();
            hash.Add("endDate", endDate);

            return logDal.CreateSQLQuery(hsql, hash);
        }

        /// <summary>
        /// 根据指定id获取日志
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private static EventLog GetLogByID(int id)
        {
            return logDal.GetEntity(id);
        }

        #region 批量操作
        /// <summary>
        /// 批量创建日志
        /// </summary>
        /// <param name="objList"></param>
        /// <returns></returns>
        public static bool BatchCreateLog(List<object> objList)
        {
            // Adds every object in objList in one data-layer call and returns its success flag.
            return logDal.BatchAddEntity(objList);
        }

        /// <summary>
        /// 批量清空日志
        /// </summary>
        /// <param name="objList"></param>
        /// <returns></returns>
        public static int BatchDeleteEntity(List<object> objList)
        {
            // A null list returns 0 without touching the database.
            if (objList == null)
                return 0;

            return logDal.BatchDeleteEntity(objList);
        }
        #endregion
    }
}
