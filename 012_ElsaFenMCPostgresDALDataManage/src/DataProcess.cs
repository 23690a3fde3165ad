/*
 * Runs maintenance on a PostgreSQL store behind the IDataManage interface: it tests the
 * connection, backs up and restores through the psql and pg_dump command-line tools, creates
 * databases, and deletes or flags records older than a date or inside a date range. Backup and
 * restore split the shared Postgres.connectionString on ';' to find the server host, and for
 * backup the database name too. They then pass a command line to StartCmd, which runs it in a
 * shell and waits for it to finish. The other methods build SQL text, send it through
 * Postgres.ExecuteNonQueryText and treat a positive affected-row count as success. Most methods
 * catch exceptions and return false instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;

using Framework.DBAccess;
using Framework.Utility;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.PostgresDAL.DataManage
{
    /// <summary>
    /// Holds no state of its own; every method reads the static Postgres helper, so the connection
    /// string must be set there before any call.
    /// </summary>
    public class DataProcess : IDataManage
    {
        #region IDAL基接口
        public bool TestConnection()
        {
            return Framework.DBAccess.Postgres.TestConnection();
        }
        public bool ExecuteRestore(string strPort, string strUser, string strDBName, string path)
        {
            try
            {
                // Rejects values that the shell would read as operators, quoting, variable expansion
                // or line breaks, since the command text goes to a shell. A null value passes this
                // check.
                if (!IsSafeShellArgument(strDBName) || !IsSafeShellArgument(path))
                    return false;
                    string Connstr = Postgres.connectionString;
                    String[] strTemp = Connstr.Split(';');
                    int id = 0;
                    foreach (var s in strTemp)
                    {
                        if (s.ToLower().Contains("server"))
                        {
                            break;
                        }
                        else
                        {
                            id++;
                        }
                    }
                    // No segment matched, so no command is built or run.
                    if (id == strTemp.Length)
                        return false;
                    string str = strTemp[id];
                    string strIp = str.Substring(str.IndexOf('=') + 1);
                    StringBuilder strbuider = new StringBuilder();
                    // The port (5432) and user (postgres) are fixed here, not read from the
                    // connection string. The '<' redirection is done by the shell, so the file at
                    // path is fed to psql as its input.
                    strbuider.AppendFormat("psql -h {0} -p 5432 -U postgres -d {1} < {2} ", strIp, strDBName, path);
                    String strContent = strbuider.ToString();
                    String strContorl = @"C:\DataJALVARA\postgresql\bin";
                    // StartCmd logs and swallows its own exceptions, so this method returns true
                    // even when the shell could not be started or psql failed.
                    StartCmd(strContorl, strContent);
                    return true;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return false;
        }
        private static bool IsSafeShellArgument(string value)
        {
            // The character set covers cmd.exe's and sh's metacharacters and newlines. Spaces are still
            // allowed.
            return value == null || value.IndexOfAny(new[] { '&', '|', '<', '>', '^', '"', '%', '\r', '\n', ';', '$', '`' }) < 0;
        }
        /// <summary>
        /// Doubles single quotes so the value fits inside a '...' SQL literal, for example O'Neil
        /// becomes O''Neil. A null input returns null, which string.Format renders as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        private static void StartCmd(string workingDirectory, string command)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Off Windows the command goes to sh and psql/pg_dump are taken from PATH.
                bool unix = System.IO.Path.DirectorySeparatorChar == '/';
                p.StartInfo.FileName = unix ? "sh" : "cmd.exe";
                // On Windows the command runs from the given tool folder, so psql and pg_dump
                // resolve there. An empty working directory keeps the current one.
                p.StartInfo.WorkingDirectory = unix ? "" : workingDirectory;
                p.StartInfo.UseShellExecute = false;
                // Input must be redirected so the command can be written to the shell instead of
                // passed as arguments.
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                // The command and then "exit" are written to the shell's input. The tool's output is
                // read to its end, so the tool has finished when this method returns.
                p.StandardInput.WriteLine(command);
                p.StandardInput.WriteLine("exit");
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                p.Close();
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);

            }
        }

        public bool ExecuteBackUp(string strPath)
        {
            if (!IsSafeShellArgument(strPath))
                return false;
            string Connstr = Postgres.connectionString;
            String[] strTemp = Connstr.Split(';');
            int seq = 0;
            foreach (var s in strTemp)
            {
                if (s.ToLower().Contains("database"))
                {
                    break;
                }
                else
                {
                    seq++;
                }
            }
            int id = 0;
            foreach (var s in strTemp)
            {
                if (s.ToLower().Contains("server"))
                {
                    break;
                }
                else
                {
                    id++;
                }
            }
            // If either key is missing, the method stops here, before StartCmd.
            if (seq == strTemp.Length || id == strTemp.Length)
                return false;
            string strDataName = strTemp[seq];
            int j = strDataName.IndexOf('=');
            strDataName = strDataName.Substring(j + 1);
            string strIp = strTemp[id];
            strIp = strIp.Substring(strIp.IndexOf('=') + 1);

            StringBuilder strbuider = new StringBuilder();
            // The database name comes from the connection string, while the output path comes from
            // the caller. '>' is a shell redirection, so the dump is written to that file.
            strbuider.AppendFormat("pg_dump -h {0} -p 5432 -U postgres {1} > {2}", strIp, strDataName, strPath);
            String strContent = strbuider.ToString();
            String strContorl = @"C:\DataJALVARA\postgresql\bin";
            StartCmd(strContorl, strContent);
            return true;
        }
        public bool CreateDataBase(string DatabaseName)
        {
            try
            {
                // Doubles embedded double quotes so the name stays a single quoted identifier, for
                // example a"b becomes "a""b".
                string safeName = DatabaseName == null ? null : DatabaseName.Replace("\"", "\"\"");
                string strSQL = string.Format("CREATE DATABASE \"{0}\" WITH OWNER = postgres ENCODING = 'UTF8';", safeName);
                int RecordCount = Postgres.ExecuteNonQueryText(strSQL);
                // Success depends only on the count the helper reports being above zero. Any
                // exception returns false without being logged.
                return RecordCount > 0;
            }
            catch
            {
                return false;
            }
        }

        public bool ClearOffineRecord(DateTime dt)
        {
            try
            {
                // Each date is written as its current-culture DateTime text inside quotes, so the
                // server must be able to parse that format. Rows at exactly dt are included by <=.
                bool ret = false;
                //clear offline records;

                string strSqlText = string.Format("delete from DeviceRecordCharge  where ChargeTime<='{0}' ", dt);
                // The two deletes run one after the other, not as a unit. If the first one throws,
                // the second is skipped and false is returned.
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("Clear record:" + strSqlText + ",ret:" + ret);

                strSqlText = string.Format("delete from DeviceRecordInOut  where TimeSecond<='{0}' ", dt);
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("Clear record:" + strSqlText + ",ret:" + ret);
                // Only the second delete decides the result, so a charge-table delete that removed
                // rows is not reflected when the in/out delete removes none.
                return ret;

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }

        }


        public bool ClearEventLog(DateTime dt)
        {
            try
            {
                bool ret = false;
                string strSqlText = string.Format("delete from event_log  where opt_time<='{0}' ", dt);
                // True only if at least one event_log row at or before dt was removed.
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("Clear record:" + strSqlText + ",ret:" + ret);
                return ret;

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
        }

        public bool ClearRecordIn(DateTime dt)
        {
            try
            {
                bool ret = false;
                string strSqlText = string.Format("delete from park_park_recordin  where check_in_time<='{0}' ", dt);
                // True only if at least one row with check_in_time at or before dt was removed.
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("Clear record:" + strSqlText + ",ret:" + ret);
                return ret;

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
        }

        public bool ClearRecordArchive(DateTime dt)
        {
            try
            {
                bool ret = false;
                //归档开晁记录
                string strSqlText = string.Format("delete from park_parking_meter_side  where charge_time<='{0}' ", dt);
                // Three deletes on the side tables run in sequence. An exception in any of them
                // skips the rest and returns false.
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("Clear record:" + strSqlText + ",ret:" + ret);

                //归档进场记录
                strSqlText = string.Format("delete from park_recordin_side  where check_in_time<='{0}' ", dt);
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("Clear record:" + strSqlText + ",ret:" + ret);


                //归档出场记录
                strSqlText = string.Format("delete from park_recordout_side  where check_out_time<='{0}' ", dt);
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("Clear record:" + strSqlText + ",ret:" + ret);

                // The result reflects only the last delete, on park_recordout_side.
                return ret;

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
        }

        public bool UpdateRecordIn(int ID, string CarNO)
        {
            try
            {
                bool ret = false;
                // The car number is escaped for the quoted literal. The integer ID is quoted too
                // and compared as text against id.
                string strSqlText = string.Format("update park_park_recordin set car_number='{0}' where id='{1}' ", EscapeSqlText(CarNO), ID);
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("update carNO:" + strSqlText + ",ret:" + ret);
                return ret;

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
        }


        public bool DeleteRecordIn(int ID)
        {
            try
            {
                bool ret = false;
                // Flags the row by setting status to 0 instead of removing it. The log line reuses
                // the "update carNO" prefix.
                string strSqlText = string.Format("update park_park_recordin set status=0 where id='{0}'", ID);
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("update carNO:" + strSqlText + ",ret:" + ret);
                return ret;

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
        }

        public bool DeleteRecordIn(DateTime StartTime, DateTime EndTime)
        {
            try
            {
                bool ret = false;
                // Both ends of the range are inclusive, and each bound is formatted as
                // current-culture DateTime text.
                string strSqlText = string.Format("update park_park_recordin set status=0 where check_in_time>='{0}' and check_in_time <='{1}' ", StartTime, EndTime);
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("update carNO:" + strSqlText + ",ret:" + ret);
                return ret;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
            
        }

        public bool DeleteRecordIn(DateTime StartTime, DateTime EndTime,String CarNumber)
        {
            try
            {
                bool ret = false;
                string strSqlText = string.Format("update park_park_recordin set status=0 where check_in_time>='{0}' and check_in_time <='{1}' ", StartTime, EndTime);
                // A null CarNumber throws on Trim, and the catch turns that into false. An empty
                // or all-space value leaves only the time-range filter.
                if (!String.IsNullOrEmpty(CarNumber.Trim()))
                {
                    // The range text already ends with a space, so the appended condition joins
                    // cleanly. The trimmed number is both escaped and compared.
                    strSqlText = string.Format(strSqlText + "and car_number='{0}'", EscapeSqlText(CarNumber.Trim()));
                }
                ret = Postgres.ExecuteNonQueryText(strSqlText) > 0;
                WriteException.PrintLog("update carNO:" + strSqlText + ",ret:" + ret);
                return ret;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
            
        }

        public bool RecordArchive(DateTime dt)
        {
            // Returns true without touching the database.
            return true;
        }
        #endregion
    }
}
