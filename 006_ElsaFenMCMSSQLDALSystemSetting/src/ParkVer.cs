/*
 * Reads and appends version records in the park_ver table. Get runs a raw SQL query and copies the
 * first row of the result into a new entity. Set inserts a new row from an entity rather than
 * updating an existing one. Successive Set calls therefore build up a history, and Get reports the
 * row with the highest ID. Both methods send text commands through MSSQL, and the class also
 * inherits BaseDAL's generic operations for this entity.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.SystemSetting
{
    public class ParkVer : BaseDAL<Common.Entities.ParkVer>, IParkVer
    {
        /// <summary>
        /// Returns the newest row of park_ver, or an empty entity when the table has no rows.
        /// </summary>
        public Common.Entities.ParkVer Get()
        {
            // Ordered by ID descending, so with several rows the most recently appended one is
            // returned.
            string strSql = @"SELECT [ID]
                                  ,[ver_name]
                                  ,[ver]
                                  ,[ver_time]
                                  ,[creat_time]
                                  ,[last_update_time]
                                  ,[remark]
                              FROM [park_ver]
                              ORDER BY [ID] DESC";
            Common.Entities.ParkVer Info = new Common.Entities.ParkVer();
            DataTable dt = MSSQL.GetDataTableText(strSql, null);
            // With no rows, Info is returned as constructed, so callers get an entity with default
            // field values rather than null.
            if (dt.Rows.Count > 0)
            {
                // Every column is read through ToString and then parsed. A NULL in ID or in any of
                // the three time columns becomes an empty string, which int.Parse and
                // DateTime.Parse reject with a FormatException, so those columns must hold values.
                Info.id = int.Parse(dt.Rows[0]["ID"].ToString());
                Info.VerName = dt.Rows[0]["ver_name"].ToString();
                Info.Ver = dt.Rows[0]["ver"].ToString();
                Info.VerTime = DateTime.Parse(dt.Rows[0]["ver_time"].ToString());
                Info.LastUpdateTime = DateTime.Parse(dt.Rows[0]["last_update_time"].ToString());
                // The creat_time column fills DataBaseCreateTime.
                Info.DataBaseCreateTime = DateTime.Parse(dt.Rows[0]["creat_time"].ToString());
                Info.Remark = dt.Rows[0]["remark"].ToString();
            }
            return Info;
        }

        public bool Set(Common.Entities.ParkVer ver)
        {
            // ID is left out of the column list because the database assigns it, and
            // SCOPE_IDENTITY returns that new value.
            string strSql = @"INSERT INTO [park_ver]
                                           ([ver_name]
                                           ,[ver]
                                           ,[ver_time]
                                           ,[creat_time]
                                           ,[last_update_time]
                                           ,[remark])
                                     VALUES
                                           (@ver_name,@ver,@ver_time,@creat_time,@last_update_time,@remark);
                                     SELECT SCOPE_IDENTITY()";
            // Times are sent as strings to whole-second precision, so fractional seconds are
            // dropped: a time of 08:15:30.750 is stored as 08:15:30.
            string verTime = ver.VerTime.ToString("yyyy-MM-dd HH:mm:ss");
            string creatTime = ver.DataBaseCreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            string lastUpdateTime = ver.LastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Null strings are stored as empty strings, so reading the row back through Get gives
            // "" for them rather than null.
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@ver_name", ver.VerName ?? string.Empty),
                new SqlParameter("@ver", ver.Ver ?? string.Empty),
                new SqlParameter("@ver_time", verTime),
                new SqlParameter("@creat_time", creatTime),
                new SqlParameter("@last_update_time", lastUpdateTime),
                new SqlParameter("@remark", ver.Remark ?? string.Empty)
            };
            // The trailing SELECT yields a scalar after the INSERT, so obj is non-null on success.
            object obj = MSSQL.ExecuteScalarText(strSql,parms);
            return obj != null;
        }
    }
}
