/*
 * Implements IDataManage against SQL Server through the MSSQL helper. It covers a connection test,
 * database backup, restore and creation, and purging or flagging rows in device, event and parking
 * record tables by date. Each operation builds a T-SQL text, runs it with
 * MSSQL.ExecuteNonQueryText, and turns the returned affected count into a bool, so a statement
 * that touches no rows reports false. Exceptions are caught inside each method and become false.
 * No state is kept between calls: every method except restore works on the database that MSSQL's
 * connection string points at.
 */
using System;

using ElsaFen.MC.IDAL;
using System.Data.SqlClient;
using Framework.Utility;
using Framework.DBAccess;

namespace ElsaFen.MC.MSSQLDAL.DataManage
{
    /// <summary>
    /// Backup and restore data
    /// </summary>
    public  class DataProcess : IDataManage
    {
        public bool TestConnection()
        {
            // Delegates entirely to the MSSQL helper, so the answer reflects whatever connection
            // settings that helper currently holds.
            return MSSQL.TestConnection();
        }

        /// <summary>
        /// Restore database
        /// </summary>
        /// <param name="strPort"></param>
        /// <param name="strUser"></param>
        /// <param name="strDBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExecuteRestore(string strPort, string strUser, string strDBName, string path)
        {
            try
            {
               // The batch switches to master and collects into #tmp the spid of each session
               // connected to the named database. It kills those sessions one at a time by reading
               // the top row, killing it and deleting it, then restores from the file with
               // REPLACE. The sessions are cleared first because RESTORE needs exclusive use of
               // the target database.
               string sql = "USE master\r\n DECLARE @SQL NVARCHAR(2000)\r\n\t                            DECLARE @spid INT\r\n                                DECLARE @iCount INT\r\n\t                            DECLARE @i INT    \r\n\r\n\t\r\n                                drop table #tmp\r\n \t                            create table #tmp\r\n\t                            (\r\n\t\t                            spid int,\r\n\t\t                            hostname nvarchar(100),\r\n\t\t                            name nvarchar(100)\r\n\t                            )\r\n                              insert into #tmp select  spid,hostname,name FROM master.dbo.sysprocesses,master.dbo.sysdatabases WHERE master.dbo.sysprocesses.dbid = master.dbo.sysdatabases.dbid AND name= @DBName \r\n   \r\n                              SELECT @iCount = COUNT(spid) FROM #tmp \r\n  \t\r\n\t                            IF (@iCount > 0)\r\n\t                            BEGIN\r\n\t\t                            SET @i = 0\r\n\t\t                            WHILE (@i<=@iCount)\r\n\t\t                            BEGIN\r\n\t\t\t                            SELECT TOP 1 @spid = spid FROM #tmp\r\n\t\t\t                            SET @SQL = ' KILL ' + CAST(@spid AS VARCHAR)\r\n\t\t\t                            EXECUTE sp_executesql @SQL\r\n\t\t\t                            DELETE #tmp WHERE spid = @spid\r\n\t\t\t                            SET @i = @i + 1\r\n\t\t                            END\r\n\t                            END\r\n\t                            select * from #tmp\r\n\t                            DROP TABLE #tmp\r\n\r\n                                RESTORE DATABASE @DBName FROM DISK = @Path WITH REPLACE ";
                                // A null name or path becomes an empty string so that each
                                // SqlParameter still carries a value.
                                SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@DBName", (object)strDBName ?? string.Empty), new SqlParameter("@Path", (object)path ?? string.Empty) };
                                int retCode = MSSQL.ExecuteNonQueryText(sql, parms);
                                    // Success is judged by the affected count that
                                    // MSSQL.ExecuteNonQueryText returns. Any exception is logged and
                                    // the method returns false.
                                    return (retCode > 0);
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// Backup database
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public bool ExecuteBackUp(string strPath)
        {
            try
            {
                // The database name is read from the connection string: it is split on ';' and the
                // first segment whose lowercase text contains "database" is taken. For
                // "Server=.;Database=Park;User Id=x" the loop stops at index 1.
                string[] arrConnectionSetting = MSSQL.connectionString.Split(';');
                int index = 0;
                foreach (string strSetting in arrConnectionSetting)
                {
                    if (strSetting.ToLower().Contains("database"))
                        break;
                    index++;
                }

                // The index equals the segment count only when no segment matched; the method then
                // skips the backup and returns false.
                if (index != arrConnectionSetting.Length)
                {
                    string strDB = arrConnectionSetting[index];
                    int equalTip = strDB.IndexOf('=');
                    // Takes the text after the first '='. "Database=Park" gives "Park"; with no
                    // '=' IndexOf returns -1, so the whole segment is used.
                    string curDataBase = strDB.Substring(equalTip + 1);
                    //execute sql text
                     string strSql = " BACKUP DATABASE @DBName TO DISK = @Path";
                    // The database name and the target file path go in as parameters rather than
                    // being joined into the statement text.
                    SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@DBName", curDataBase), new SqlParameter("@Path", (object)strPath ?? string.Empty) };
                    int nRet = MSSQL.ExecuteNonQueryText(strSql, parms);

                    return nRet > 0;
                }
            }
            catch (Exception ex)
            {

            }

            return false;
        }

        public bool CreateDataBase(string DatabaseName)
        {
            //创建数据库
            try
            {
                // A closing bracket is doubled so that the name stays inside the bracketed
                // identifier: "a]b" becomes [a]]b]. A null name becomes an empty one.
                string strSql = string.Format("CREATE DATABASE [{0}] ", (DatabaseName ?? string.Empty).Replace("]", "]]"));
                int nRet = MSSQL.ExecuteNonQueryText(strSql);
                return nRet > 0;
            }
            catch (Exception ex)
            {

            }
            return false;
        }

        /// <summary>
        /// Clear record
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool ClearOffineRecord(DateTime dt) {
            try
            {
                bool ret = false;
                // The cutoff is inclusive (<=). The date is written into the text using the
                // default DateTime format of the current culture.
                string strSqlDeleteOffLine = string.Format("delete from DeviceRecordCharge  where ChargeTime<='{0}' ", dt);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("Clear record:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());

                // ret is overwritten here, so the method's result reflects only the
                // DeviceRecordInOut delete. The first delete's result appears only in the log.
                strSqlDeleteOffLine = string.Format("delete from DeviceRecordInOut  where TimeSecond<='{0}' ", dt);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("Clear record:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());

                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }


        public bool ClearEventLog(DateTime dt) {

            try
            {
                bool ret = false;
                // Removes event_log rows whose opt_time is at or before the cutoff and logs the
                // statement together with its result.
                string strSqlDeleteOffLine = string.Format("delete from event_log  where opt_time<='{0}' ", dt);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("Clear record:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());
                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }


        public bool ClearRecordIn(DateTime dt) {

            try
            {
                bool ret = false;
                // Physically deletes entry records up to the cutoff. This differs from
                // DeleteRecordIn, which only flags rows.
                string strSqlDeleteOffLine = string.Format("delete from park_park_recordin  where check_in_time<='{0}' ", dt);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("Clear record:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());
                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }

        public bool ClearRecordArchive(DateTime dt)
        {

            try
            {
                bool ret = false;
                // Three side tables are purged in turn, each by its own time column. Only the last
                // delete, on park_recordout_side, decides the return value.
                string strSqlDeleteOffLine = string.Format("delete from park_parking_meter_side  where charge_time<='{0}' ", dt);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("Clear record:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());

                strSqlDeleteOffLine = string.Format("delete from park_recordin_side  where check_in_time<='{0}' ", dt);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("Clear record:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());

                strSqlDeleteOffLine = string.Format("delete from park_recordout_side  where check_out_time<='{0}' ", dt);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("Clear record:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());
                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }

        public bool UpdateRecordIn(int ID,string CarNO) {

            try
            {
                bool ret = false;
                // The ID is formatted into a quoted literal, while the car number is passed as a
                // parameter. A null car number is stored as an empty string.
                string strSqlDeleteOffLine = string.Format("update park_park_recordin set car_number=@CarNO where id='{0}' ", ID);
                SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@CarNO", (object)CarNO ?? string.Empty) };
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine, parms) > 0;
                WriteException.PrintLog("update carNO:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());
                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }
        public bool DeleteRecordIn(int ID) {

            try
            {
                bool ret = false;
                // Soft delete: the row stays in park_park_recordin with status set to 0 instead of
                // being removed.
                string strSqlDeleteOffLine = string.Format("update park_park_recordin set status=0 where id='{0}'", ID);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("update carNO:" + strSqlDeleteOffLine + ",ret:" + ret.ToString())
                    ;
                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }
        public bool DeleteRecordIn(DateTime StartTime,DateTime EndTime) {

            try
            {
                bool ret = false;
                // Both ends of the range are inclusive, so rows at exactly StartTime or EndTime
                // are flagged.
                string strSqlDeleteOffLine = string.Format("update park_park_recordin set status=0 where check_in_time>='{0}' and check_in_time <='{1}' ", StartTime,EndTime);
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine) > 0;
                WriteException.PrintLog("update carNO:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());
                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }
        public bool DeleteRecordIn(DateTime StartTime, DateTime EndTime, string  CarNumber)
        {

            try
            {
                bool ret = false;
                string strSqlDeleteOffLine = string.Format("update park_park_recordin set status=0 where check_in_time>='{0}' and check_in_time <='{1}' ", StartTime, EndTime);
                SqlParameter[] parms = null;
                // A blank or whitespace-only car number leaves parms null and filters by time
                // only. Otherwise the trimmed number is appended as an extra AND condition. A null
                // CarNumber makes Trim throw, and the catch turns that into false.
                if (!string.IsNullOrEmpty(CarNumber.Trim())) {
                    strSqlDeleteOffLine = strSqlDeleteOffLine + "and car_number=@CarNumber";
                    parms = new SqlParameter[] { new SqlParameter("@CarNumber", CarNumber.Trim()) };
                }
                ret = MSSQL.ExecuteNonQueryText(strSqlDeleteOffLine, parms) > 0;
                WriteException.PrintLog("update carNO:" + strSqlDeleteOffLine + ",ret:" + ret.ToString());
                return ret;
            }
            catch (Exception ex) { WriteException.Write(ex); return false; }

        }


        /// <summary>
        /// Returns true without running any statement against the database.
        /// </summary>
        public bool RecordArchive(DateTime dt)
        {
            return true;
        }
    }
}
