/*
 * Wraps SQL Server access through SqlClient behind static methods that share one connection
 * string. That string is read once from an INI file when the type initializes and can be replaced
 * through SetConnection. The Execute and GetDataTable methods each open a fresh SqlConnection and
 * pass it to getCmd, which opens it and attaches parameters. They then run the command, log any
 * exception through LogExcetion before rethrowing it, and in most cases clear the parameters
 * before disposal. A second string, derived once from the first by pointing it at the master
 * database, serves backup, database creation and restore. Connection tests run Open on a
 * BackgroundWorker and poll a captured flag until a time limit runs out.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.ComponentModel;
using System.Threading;
using Framework.Utility;

namespace Framework.DBAccess
{
    /// <summary>
    /// SQLServer 数据库操作类
    /// </summary>
    public class MSSQL
    {
        /// <summary>
        /// Public switch read by checkUseLocalDatabase; nothing else in this class reads it.
        /// </summary>
        public static bool UseLocalDatabase = false;
        /// <summary>
        /// Returns the current value of UseLocalDatabase; the sql argument has no effect on the
        /// result.
        /// </summary>
        private static bool checkUseLocalDatabase(string sql)
        {
            if(UseLocalDatabase)
                return true;
            return false;
        }

        /// <summary>
        /// 连接字符串,默认取SQLConnString
        /// </summary>
        private static string m_strConn = GetConnectionString();
        /// <summary>
        /// Static field initializers run in textual order, so m_strConn is already set when
        /// GetConnectionMasterString reads connectionString here. Moving this line above m_strConn
        /// would make that method split a null string. The value is computed once, so a later
        /// SetConnection does not change it.
        /// </summary>
        private static string connectionMasterString = GetConnectionMasterString();
        /// <summary>
        /// Public read, private write; outside code replaces the value only through SetConnection.
        /// </summary>
        public static string connectionString
        {
            get
            {
                return m_strConn;
            }
            private set
            {
                m_strConn = value;
            }
        }

        /// <summary>
        /// 从common.ini中读取SQLConnString字段
        /// </summary>
        /// <returns></returns>
        private static string GetConnectionString()
        {
            // Used only to decrypt the stored connection string read from the INI.
            Utility.Crypt c = new Crypt();

            // Starts with the INI that the parameterless constructor opens; its InstallMode
            // decides whether the real settings come from a second file.
            Utility.INI ini = new INI();
            // Stays empty until the SQLConnString key is read, so a missing key gives an empty
            // string to Decrypt.
            string server = "";

            //检测数据是否在服务器端还是本机上
            if (ini.Read("Setting", "InstallMode", "") == "1")
            {
                // When InstallMode is "1", the connection settings are read from Common.Ini in the
                // Windows system directory instead of the default INI.
                ini = new INI(Environment.SystemDirectory + "\\Common.Ini");
            }
            // The stored value is encrypted; it is readable only after the Decrypt call below.
            server = ini.Read("Setting", "SQLConnString", "");
            server = c.Decrypt(server);
            //移除掉之前的PostgreSql连接端口Port=5432，不然Npgsql可以正常连接的PostgreSql数据库，
            //而sqlserver连接不上，导致报“SqlException (0x80131904) TCP Provider: 由于目标计算机积极拒绝，无法连接。”
            server = server.Replace("Port=5432;", "");
            // Appends the pool limits directly after the decrypted text; no ';' is inserted, so
            // the result parses as intended only when the stored string already ends with ';'.
            return server + " max pool size=200;min pool size=10;";
        }
        /// <summary>
        /// Replaces the string used by every later command, but not connectionMasterString, which
        /// was fixed at type initialization.
        /// </summary>
        public static void SetConnection(string ConnStr)
        {
            // Goes through the private setter, which writes m_strConn.
            connectionString = ConnStr;
        }
        public static bool TestConnection()
        {
            // Stays false when connectionString is empty, so an unconfigured string reports
            // failure without trying to connect.
            bool result = false;
            if (connectionString != string.Empty)
            {
                // The configured wait in seconds; it is used both as the driver's connect timeout
                // and as the polling limit in OpenConnection.
                int lngOverTime = Utility.IniKeys.Instance.DbTestOverTime;
                //sqlServer默认获取Connection的最长等待时间为15秒,如果超过此时间仍然不能连接。放弃连接
                //为了加快系统启动时间建议将配置文件加上连接时间Timeout=2;否则系统还没有启动，但正在等待获取连接。
                using (var myConn = new SqlConnection("timeout=" + lngOverTime + ";" + connectionString))
                {
                    // Resolves to the IDbConnection overload, whose background open is given at
                    // most lngOverTime seconds. For example, 2 gives 20 polls of 100 ms.
                    result = OpenConnection(myConn, lngOverTime);
                }
            }

            return result;
        }

        /// <summary>
        /// Opens strConnection instead of the stored string, but it still proceeds only when the
        /// stored connectionString is non-empty.
        /// </summary>
        public static bool TestConnection(string strConnection)
        {
            // Returned unchanged when the stored connectionString is empty.
            bool result = false;
            if (connectionString != string.Empty)
            {
                int lngOverTime = Utility.IniKeys.Instance.DbTestOverTime;
                //sqlServer默认获取Connection的最长等待时间为15秒,如果超过此时间仍然不能连接。放弃连接
                //为了加快系统启动时间建议将配置文件加上连接时间Timeout=2;否则系统还没有启动，但正在等待获取连接。
                using (var myConn = new SqlConnection("timeout=" + lngOverTime + ";" + strConnection))
                {
                    // The same time-limited background open as the parameterless overload, applied
                    // to the caller's string with a "timeout=N;" prefix.
                    result = OpenConnection(myConn, lngOverTime);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs Open on a background thread so the caller can give up after roughly timeout seconds
        /// instead of blocking for the driver's full connect time. The result passes back through
        /// the captured local m_bolIsConnected.
        /// </summary>
        private static bool OpenConnection(IDbConnection IDbConn, int timeout = 2)
        {
            // Captured by the DoWork delegate; only the worker sets it to true, and the polling
            // loop reads it.
            bool m_bolIsConnected = false;
            using (BackgroundWorker m_BackgroundWorker = new BackgroundWorker())
            {
                // Lets CancelAsync below set CancellationPending; the DoWork body never checks
                // that flag, so cancellation does not interrupt an Open in progress.
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += delegate(object o, DoWorkEventArgs e)
                {
                    try
                    {
                        // An empty connection string is filled from the INI by GetConnectionString
                        // before opening.
                        if (IDbConn.ConnectionString == "")
                            IDbConn.ConnectionString = GetConnectionString();
                        IDbConn.Open();
                        // The flag is raised only when the state is Open after the call; any
                        // exception leaves it false.
                        if (IDbConn.State == ConnectionState.Open)
                        {
                            m_bolIsConnected = true;
                        }
                    }
                    catch
                    {
                    }
                };
                m_BackgroundWorker.RunWorkerAsync();

                // Converts seconds into 100 ms polls. For example, timeout 2 gives 20 polls, about
                // 2 seconds; timeout 0 gives no polls, so only an already-finished open counts.
                int iCountTime = timeout * 10;
                for (int i = 0; i < iCountTime; i++)
                {
                    // Leaves early as soon as the worker reports success, so a fast connection
                    // returns well before the limit.
                    if (m_bolIsConnected)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
                // Requests cancellation only; the worker's Open keeps running until it finishes on
                // its own.
                m_BackgroundWorker.CancelAsync();
            }
            // False means either a failure or no success within the time limit; the two cases are
            // not told apart.
            return m_bolIsConnected;
        }

        /// <summary>
        /// 执行带有参数的语句
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static int ExecuteNonQueryTextEx(string cmdText, params SqlParameter[] commandParameters)
        {
            // Forwards with EditMode false.
            return ExecuteNonQueryTextEx(false, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行带有参数的语句
        /// </summary>
        /// <param name="EditMode"></param>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static int ExecuteNonQueryTextEx(bool EditMode, string cmdText, params SqlParameter[] commandParameters)
        {
            // Both values of EditMode reach ExecuteNonQueryText with the same arguments.
            if (EditMode)
                return ExecuteNonQueryText(cmdText, commandParameters);
            else
                return ExecuteNonQueryText(cmdText, commandParameters);
        }

        /// <summary>
        /// 执行带有参数的查询，返回数据条数
        /// </summary>
        /// <param name="cmdText">返回数据查询语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>数据条数</returns>
        public static int ExecuteNonQueryText(string cmdText, params SqlParameter[] commandParameters)
        {
            // On success this holds the row count from ExecuteNonQuery; every failure path
            // rethrows, so the initial value does not reach the caller.
            int val = -52;
            using (SqlCommand cmd = new SqlCommand())
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    try
                    {
                        // Opens conn and attaches the parameters; getCmd also sets the type to
                        // StoredProcedure whatever cmdType says.
                        getCmd(cmd, conn, CommandType.Text, cmdText, commandParameters);
                        // Needed because getCmd always sets StoredProcedure; without this line the
                        // SQL text would be sent as a procedure name.
                        cmd.CommandType = CommandType.Text;
                        val = cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Logs with the SQL text so the failing statement can be found, then the
                        // exception goes back to the caller.
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Detaches the parameters so the caller's SqlParameter objects can be
                        // added to another command; a SqlParameter can belong to only one
                        // collection at a time.
                        cmd.Parameters.Clear();
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// 执行带有参数的查询，返回数据条数
        /// </summary>
        /// <param name="cmdText">返回数据查询语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>数据条数</returns>
        public static int ExecuteNonQuery(string cmdText, params SqlParameter[] commandParameters)
        {
            // Replaced by the affected-row count on success; any failure is logged and rethrown.
            int val = -52;
            using (SqlCommand cmd = new SqlCommand())
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    try
                    {
                        // Treats cmdText as a stored procedure name; getCmd gives the command a
                        // 300-second timeout.
                        getCmd(cmd, conn, CommandType.StoredProcedure, cmdText, commandParameters);                        
                        // For a procedure, the count includes rows affected by its statements
                        // unless the procedure turns row counting off.
                        val = cmd.ExecuteNonQuery();                        
                    }
                    catch (Exception ex)
                    {
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Frees the caller's SqlParameter objects for reuse in later calls.
                        cmd.Parameters.Clear();
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// 执行带有参数的查询，返回数据条数
        /// </summary>
        /// <param name="cmdText">返回数据查询语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>数据条数</returns>
        public static int ExecuteNonQuery(int timeOut, string cmdText, params SqlParameter[] commandParameters)
        {
            // Replaced by the affected-row count on success; failures are logged and rethrown.
            int val = -52;
            using (SqlCommand cmd = new SqlCommand())
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    try
                    {
                        // Opens the connection and sets the 300-second default, which the next
                        // line overrides.
                        getCmd(cmd, conn, CommandType.StoredProcedure, cmdText, commandParameters);
                        // Overrides the 300 set by getCmd; the value assigned is timeOut
                        // multiplied by 1000.
                        cmd.CommandTimeout = timeOut*1000;
                        val = cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Logs the procedure name with the error before rethrowing.
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Detaches the parameters so the caller can reuse them.
                        cmd.Parameters.Clear();
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// 执行带有参数的查询，返回第一行第一列的数值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static object ExecuteScalarTextEx(string cmdText, params SqlParameter[] commandParameters)
        {
            // Forwards with EditMode false.
            return ExecuteScalarTextEx(false, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行带有参数的查询，返回第一行第一列的数值
        /// </summary>
        /// <param name="EditMode"></param>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static object ExecuteScalarTextEx(bool EditMode, string cmdText, params SqlParameter[] commandParameters)
        {
            // Both values of EditMode reach ExecuteScalarText with the same arguments.
            if (EditMode)
                return ExecuteScalarText(cmdText, commandParameters);
            else
                return ExecuteScalarText(cmdText, commandParameters);
        }

        /// <summary>
        /// 执行带有参数的查询，返回第一行第一列的数值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static object ExecuteScalarText(string cmdText, params SqlParameter[] commandParameters)
        {
            // Holds the first column of the first row, or null when the result set is empty.
            object val = null;
            using (SqlCommand cmd = new SqlCommand())
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    try
                    {
                        // Opens the connection; the StoredProcedure type that getCmd sets is
                        // replaced on the next line.
                        getCmd(cmd, conn, CommandType.Text, cmdText, commandParameters);
                        // Switches back to Text so cmdText runs as SQL rather than as a procedure
                        // name.
                        cmd.CommandType = CommandType.Text;
                        // Returns DBNull.Value when the first cell is SQL NULL and null when there
                        // is no row, so callers must test for both.
                        val = cmd.ExecuteScalar();
                    }
                    catch (Exception ex)
                    {
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Releases the caller's parameters before the command is disposed.
                        cmd.Parameters.Clear();
                    }
                    // Returned inside the using blocks, which still dispose the connection and
                    // command on exit.
                    return val;
                }
            }
        }

        /// <summary>
        /// 执行带有参数的查询，返回第一行第一列的数值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static object ExecuteScalar(string cmdText, params SqlParameter[] commandParameters)
        {
            // Stays null when the procedure returns no rows.
            object val = null;
            using (SqlCommand cmd = new SqlCommand())
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    try
                    {
                        // cmdText is a stored procedure name here; getCmd leaves the type as
                        // StoredProcedure.
                        getCmd(cmd, conn, CommandType.StoredProcedure, cmdText, commandParameters);
                        // Reads only the first cell of the first result set; other rows and sets
                        // are discarded.
                        val = cmd.ExecuteScalar();
                    }
                    catch (Exception ex)
                    {
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Clears the parameters even when the call failed.
                        cmd.Parameters.Clear();
                    }
                    return val;
                }
            }
        }

        /// <summary>
        /// 执行带有参数的查询，返回DataTable
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(string cmdText, params SqlParameter[] commandParameters)
        {
            // Created before the connection so that it can be returned after the using blocks
            // close.
            DataTable dt = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    // Called outside the try below, so an open failure is logged inside getCmd and
                    // reaches the caller without passing through this method's catch.
                    getCmd(cmd, conn, CommandType.StoredProcedure, cmdText, commandParameters);
                    SqlDataAdapter adp = new SqlDataAdapter();
                    // Fill opens and closes the connection only when it finds it closed; getCmd
                    // has already opened it, so it stays open until the using block ends.
                    adp.SelectCommand = cmd;
                    // Only the millisecond part is used, so names range from "Table0" to
                    // "Table999", and two tables built in the same millisecond share a name.
                    dt.TableName = "Table" + DateTime.Now.Millisecond;//生成DataTable的名称
                    try
                    {
                        // Loads only the first result set into dt; further sets returned by the
                        // procedure are ignored.
                        adp.Fill(dt);
                    }
                    catch (Exception ex)
                    {
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Lets the caller reuse the SqlParameter objects.
                        cmd.Parameters.Clear();
                    }
                }
                // Returned after the connection's using block has disposed it; the filled
                // DataTable does not depend on the connection.
                return dt;
            }
        }

        /// <summary>
        /// 执行文本语句带参数的查询，返回DataTable
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static DataTable GetDataTableTextEx(string cmdText, params SqlParameter[] commandParameters)
        {
            // Forwards with EditMode false.
            return GetDataTableTextEx(false, cmdText, commandParameters);
        }
        /// <summary>
        /// 执行文本语句带参数的查询，返回DataTable
        /// </summary>
        /// <param name="EditMode"></param>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static DataTable GetDataTableTextEx(bool EditMode, string cmdText, params SqlParameter[] commandParameters)
        {
            // Both branches call GetDataTableText with the same arguments.
            if (EditMode)
                return GetDataTableText(cmdText, commandParameters);
            else
                return GetDataTableText(cmdText, commandParameters);
        }

        /// <summary>
        /// 执行文本语句带参数的查询，返回DataTable
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public static DataTable GetDataTableText(string cmdText, params SqlParameter[] commandParameters)
        {
            // Returned after both using blocks end; it holds the rows loaded by Fill.
            DataTable dt = new DataTable();            
            using (SqlCommand cmd = new SqlCommand())
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    // Prefixes the isolation statement, so the query reads without waiting on
                    // locks held by other transactions. For example, "select * from t" becomes "
                    // SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED; select * from t". The
                    // logged text below includes this prefix.
                    cmdText = m_strAllowReadUnCommited + cmdText;

                    // Opens the connection and attaches the parameters; the type is corrected on
                    // the next line.
                    getCmd(cmd, conn, CommandType.Text, cmdText, commandParameters);
                    // Required because getCmd always sets StoredProcedure, which would make the
                    // prefixed batch be treated as a procedure name.
                    cmd.CommandType = CommandType.Text;
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    // Takes a name from "Table0" to "Table999", based on the current millisecond.
                    dt.TableName = "Table" + DateTime.Now.Millisecond;//生成DataTable的名称
                    try
                    {
                        adp.Fill(dt);
                    }
                    catch (Exception ex)
                    {
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Detaches the parameters from the command.
                        cmd.Parameters.Clear();
                    }
                }                
            }
            return dt;
        }

        /// <summary>
        /// Shared setup for the command methods. It opens conn first, then binds the command to it
        /// with a 300-second timeout. The cmdType argument is not read: the type is always
        /// StoredProcedure, and text callers reset it afterwards. Open failures are logged and
        /// rethrown.
        /// </summary>
        private static void getCmd(SqlCommand cmd, SqlConnection conn, CommandType cmdType,
                                    string cmdText, SqlParameter[] cmdParms)
        {
            try
            {
                // Opens before anything else, so a connection failure stops the method before any
                // parameter is attached.
                conn.Open();
            
                cmd.Connection = conn;
                // 300 seconds; ExecuteNonQuery(int, …) and ExecuteBackUp(int, …) replace it after
                // this call.
                cmd.CommandTimeout =  300;
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.StoredProcedure;
                // An explicit null array is accepted and adds nothing; an empty params call
                // arrives as an empty array.
                if (cmdParms != null)
                {
                    foreach (SqlParameter parm in cmdParms)
                    {
                        // Fails if a parameter is still in another command's collection, which is
                        // why every caller clears its parameters in finally.
                        cmd.Parameters.Add(parm);
                    }
                }
            }
            catch (Exception ex)
            {
                LogExcetion(ex, cmdText);
                throw ex;
            } 
        }

        /// <summary>
        /// Sends the exception and the related SQL or label to the shared writer under the "MSSQL"
        /// tag; a null exception is ignored.
        /// </summary>
        private static void LogExcetion(Exception ex, string cmdText)
        {
            if (ex != null)
            {
				Framework.Utility.WriteException.Write(ex, cmdText, "MSSQL");
            }
        }

        /// <summary>
        /// Doubles ']' so the name can sit inside [ ]; for example "a]b" becomes "a]]b". Null
        /// passes through as null.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles single quotes for use inside '...'; for example "O'Brien" becomes "O''Brien".
        /// Null passes through as null.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Prepended by GetDataTableText to every text query so the reads ignore locks held by
        /// other sessions.
        /// </summary>
        private static string m_strAllowReadUnCommited = " SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED; ";
        /// <summary>
        /// Adds a TOP limit to a plain SELECT. For example, with MaxQueryCount 100, "Select a from
        /// t" becomes "select top 100 a from t". Statements that do not start with "select", and
        /// selects that already start with "top", are left unchanged.
        /// </summary>
        private static void SetQueryMax(ref string sql)
        {
            sql = sql.Trim();
            // After Trim the first space cannot be at position 0, so the check below returns only
            // when the statement has no space at all.
            int iFirstBlankPos = sql.IndexOf(" ", StringComparison.Ordinal);
            if (iFirstBlankPos < 1)
                return;
            string fieldKeyword = sql.Substring(0, iFirstBlankPos);
            if (string.Compare(fieldKeyword, "select", StringComparison.OrdinalIgnoreCase) != 0)
                return;
            string sRemain = sql.Substring(iFirstBlankPos).Trim();
            // The remainder must contain a space: for "select *" this is -1, and Substring on the
            // next line throws ArgumentOutOfRangeException.
            int iNextBlankPos = sRemain.IndexOf(" ", StringComparison.Ordinal);
            string fieldTopKeyword = sRemain.Substring(0, iNextBlankPos);
            if (string.Compare(fieldTopKeyword, "top", StringComparison.OrdinalIgnoreCase) == 0)
                return;
            // Replaces the original keyword with lower-case "select top"; the rest of the
            // statement is kept after trimming.
            sql = string.Format("select top {0} {1}", IniKeys.Instance.MaxQueryCount, sRemain);
        }

        /// <summary>
        /// Builds a copy of the main string whose catalog is master. For example, "Data
        /// Source=s;Initial Catalog=shop;User ID=u" becomes "Data Source=s;Initial
        /// Catalog=master;User ID=u;".
        /// </summary>
        private static string GetConnectionMasterString()
        {
            string sConnectionString = connectionString;
            string[] strConns = sConnectionString.Split(';');
            int iCatalogPos = 0;
            foreach (string strConn in strConns)
            {
                // The match ignores case; only the first segment containing "initial catalog" is
                // rewritten, and a "Database=" key is not recognised.
                if (strConn.ToLower().Contains("initial catalog"))
                {
                    break;
                }
                iCatalogPos++;
            }
            // With no catalog segment, the main string is used unchanged, so backup and restore
            // then connect to whatever database the login defaults to.
            if (iCatalogPos == strConns.Length)
                return connectionString;
            string sParam = strConns[iCatalogPos];
            int iCatalogStr = sParam.IndexOf('=');
            string sCatalogStr = sParam.Substring(iCatalogStr + 1);
            // Replace swaps every occurrence of the catalog value within that segment, not only
            // the part after '='.
            sParam = sParam.Replace(sCatalogStr, "master");
            strConns[iCatalogPos] = sParam;
            string sConn = string.Empty;
            foreach (string s in strConns)
            {
                // Every segment, including an empty one left after a trailing ';', is followed by
                // ';', so the result always ends with ';'.
                sConn += s + ";";
            }

            return sConn;
        }

        /// <summary>
        /// 执行备份语句
        /// </summary>
        /// <param name="cmdText">备份语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>结果值</returns>
        public static int ExecuteBackUp(int timeOut, string cmdText, params SqlParameter[] commandParameters)
        {
            // Replaced by the row count on success; failures are logged and rethrown.
            int val = -52;
            using (SqlCommand cmd = new SqlCommand())
            {
                // Uses the master connection because a database being backed up or replaced cannot
                // also be the connection's current database.
                using (SqlConnection conn = new SqlConnection(connectionMasterString))
                {
                    try
                    {
                        // cmdText is run as a stored procedure on master.
                        getCmd(cmd, conn, CommandType.StoredProcedure, cmdText, commandParameters);
                        // Overrides the 300 from getCmd with timeOut multiplied by 1000.
                        cmd.CommandTimeout = timeOut * 1000;
                        val = cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        LogExcetion(ex, cmdText);
                        throw ex;
                    }
                    finally
                    {
                        // Closes explicitly; unlike the other command methods, this one does not
                        // clear the parameters, so they stay attached to the disposed command.
                        conn.Close();
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Checks that the master connection can be opened. It returns true on success; a failure
        /// is logged and rethrown, so false is not returned.
        /// </summary>
        public static bool ConnectToBackUp()
        {
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connectionMasterString))
            {
                try
                {
                    // Uses connectionMasterString, which was fixed at type initialization.
                    conn.Open();
                    result = true;                    
                }
                catch (Exception ex)
                {
                    // The label stands in for SQL text in the log entry.
                    LogExcetion(ex, "ConnectToBackUp");
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
                
            }
            return result;
        }

        /// <summary>
        /// Opens and then closes a connection with the main string and reports whether the open
        /// succeeded.
        /// </summary>
        public static bool CloseAppConnection()
        {
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // Overload resolution picks the SqlConnection overload because its parameter type
                // is an exact match, so this open runs on the calling thread without the polling
                // limit.
                result = OpenConnection(conn);
                if (result)
                {
                    // Closing returns the physical connection to the pool; disposal by the using
                    // block would do the same.
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 打开数据库连接
        /// </summary>
        /// <param name="sqlConnection">SQL连接</param>
        /// <returns></returns>
        private static bool OpenConnection(SqlConnection sqlConnection)
        {
            bool iCheckFlag = false;
            try
            {
                sqlConnection.Open();
                // Open either succeeds or throws, so this is true whenever no exception occurred.
                iCheckFlag = (sqlConnection.State == ConnectionState.Open);//只有建立了连接，连接状态才为true
            }
            catch (System.TimeoutException e)
            {
                LogExcetion(e, "OpenConnection");
            }
            return iCheckFlag;
        }

        #region PG5.3 PG5.4
        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="strDBName">数据库名</param>
        /// <param name="strServer">服务器</param>
        /// <param name="strUser">用户名</param>
        /// <param name="strPassword">密码</param>
        /// <param name="strSavePath">保存路径</param>
        /// <returns></returns>
        public static bool CreateDB(string strDBName, string strServer, string strUser, string strPassword, string strSavePath)
        {
            try
            {
                // Built without escaping, so a ';' in any argument changes the keys of the
                // connection string.
                string strConnTmp = string.Format("Server={0};Persist Security Info=true;User Id={1};Password={2};Database=master;",
                    strServer, strUser, strPassword);
                string szSQL = "";

                #region[拼接创建数据库的SQL语句]
                // The name appears once as the database name and once as the logical data file
                // name; both are bracket-escaped.
                szSQL += " CREATE DATABASE [" + QuoteIdentifier(strDBName) + "] ON ";
                szSQL += " (NAME = [" + QuoteIdentifier(strDBName) + "], ";
                // The path and name are joined with no separator. For example, "D:\Data\" and
                // "Shop" give "D:\Data\Shop.mdf", so strSavePath needs its trailing backslash.
                szSQL += " FILENAME = N'" + QuoteLiteral(strSavePath + strDBName + ".mdf") + "') ";
                // Fixes the collation at creation; it cannot be set through this method.
                szSQL += " COLLATE Chinese_PRC_CI_AS; ";
                // Simple recovery truncates the log at checkpoints, so point-in-time log backups
                // are not available for the new database.
                szSQL += " ALTER DATABASE [" + QuoteIdentifier(strDBName) + "] SET RECOVERY SIMPLE ";
                #endregion

                // The statement has already been filled in above, so this check does not end the
                // method early.
                if (string.IsNullOrEmpty(szSQL.Trim()))
                    return true;

                using (SqlConnection SqlData = new SqlConnection(strConnTmp))
                {
                    SqlCommand cmd = new SqlCommand(szSQL, SqlData);
                    bool blnReturn = true;
                    try
                    {
                        SqlData.Open();
                        // Makes sure the CREATE runs in master even if the login's default
                        // database is a different one.
                        cmd.Connection.ChangeDatabase("master");
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        // Any SQL error, including an existing database of the same name, is
                        // reported only as false; no log entry is written.
                        blnReturn = false;
                    }
                    finally
                    {
                        SqlData.Close();
                    }
                    return blnReturn;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same statement as the five-argument overload, sent over connectionMasterString. SQL
        /// errors return false, while exceptions outside the inner try are rethrown.
        /// </summary>
        public static bool CreateDB(string strDBName, string strSavePath)
        {
            try
            {
                string szSQL = "";
                #region[拼接创建数据库的SQL语句]
                szSQL += " CREATE DATABASE [" + QuoteIdentifier(strDBName) + "] ON ";
                szSQL += " (NAME = [" + QuoteIdentifier(strDBName) + "], ";
                // For example, "D:\Data\" plus "Shop" gives "D:\Data\Shop.mdf"; a path without its
                // trailing backslash joins straight onto the name.
                szSQL += " FILENAME = N'" + QuoteLiteral(strSavePath + strDBName + ".mdf") + "') ";
                szSQL += " COLLATE Chinese_PRC_CI_AS; ";
                szSQL += " ALTER DATABASE [" + QuoteIdentifier(strDBName) + "] SET RECOVERY SIMPLE ";
                #endregion

                if (string.IsNullOrEmpty(szSQL.Trim()))
                    return true;

                // The master string is fixed at type initialization, so a later SetConnection does
                // not change where the database is created.
                using (SqlConnection SqlData = new SqlConnection(connectionMasterString))
                {
                    SqlCommand cmd = new SqlCommand(szSQL, SqlData);
                    bool blnReturn = true;
                    try
                    {
                        SqlData.Open();
                        cmd.Connection.ChangeDatabase("master");
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        // Open and execution errors become false without being logged.
                        blnReturn = false;
                    }
                    finally
                    {
                        SqlData.Close();
                    }
                    return blnReturn;
                }                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 

        /// <summary>
        /// 数据库还原
        /// </summary>
        /// <param name="strDBName">数据库还原</param>
        /// <param name="strServer">服务器</param>
        /// <param name="path">路径</param>
        public static void ExecuteDBRestore(string strDBName, string strServer, string path)
        {
            try
            {                
                // Format arguments: {0} is the name as a quote-escaped literal for the
                // sysprocesses filter, {1} the escaped file path, and {2} the bracket-escaped name
                // for RESTORE. Sessions are read into #tmp, and each one is killed and deleted in
                // turn before the restore runs. ExecuteNonQueryText still logs any failure before
                // it is swallowed here.
                string strKill = string.Format
                    ("USE master\r\n DECLARE @SQL NVARCHAR(2000)\r\n" +
                    "\t                            DECLARE @spid INT\r\n" +
                    "                                DECLARE @iCount INT\r\n" +
                    "\t                            DECLARE @i INT    \r\n\r\n" +
                    "\t\r\n" +
                    "                                drop table #tmp\r\n" +
                    " \t                            create table #tmp\r\n" +
                    "\t                            (\r\n" +
                    "\t\t                            spid int,\r\n" +
                    "\t\t                            hostname nvarchar(100),\r\n" +
                    "\t\t                            name nvarchar(100)\r\n" +
                    "\t                            )\r\n" +
                    "                              insert into #tmp select  spid,hostname,name FROM master.dbo.sysprocesses,master.dbo.sysdatabases WHERE master.dbo.sysprocesses.dbid = master.dbo.sysdatabases.dbid AND name= N'{0}' \r\n" +
                    "   \r\n" +
                    "                              --select * from #tmp\r\n" +
                    "                              SELECT @iCount = COUNT(spid) FROM #tmp \r\n" +
                    "  \t\r\n" +
                    "\t                            IF (@iCount > 0)\r\n" +
                    "\t                            BEGIN\r\n" +
                    "\t\t                            SET @i = 0\r\n" +
                    "\t\t                            WHILE (@i<=@iCount)\r\n" +
                    "\t\t                            BEGIN\r\n" +
                    "\t\t\t                            SELECT TOP 1 @spid = spid FROM #tmp\r\n" +
                    "\t\t\t                            SET @SQL = ' KILL ' + CAST(@spid AS VARCHAR)\r\n" +
                    "\t\t\t                            EXECUTE sp_executesql @SQL\r\n" +
                    "\t\t\t                            DELETE #tmp WHERE spid = @spid\r\n" +
                    "\t\t\t                            SET @i = @i + 1\r\n" +
                    "\t\t                            END\r\n" +
                    "\t                            END\r\n" +
                    "\t                            select * from #tmp\r\n" +
                    "\t                            DROP TABLE #tmp\r\n\r\n" +
                    "                                RESTORE DATABASE [{2}] FROM DISK = N'{1}' WITH REPLACE",
                    QuoteLiteral(strDBName), QuoteLiteral(path), QuoteIdentifier(strDBName));

                // Passes the whole batch to ExecuteNonQueryText, which runs it as a text
                // command.
                int jj = ExecuteNonQueryText(strKill);
            }
            catch (Exception)
            {//数据执行超时，并不代表还原失败
            }

        }

        /// <summary>
        /// Backs up the current database to the given file. It returns silently when the connection
        /// string has no segment containing "database" or no segment containing "server".
        /// </summary>
        public static void ExecuteBackUp(string path)
        {
            string[] strConns = connectionString.Split(';');
            int iCatalogPos = 0;
            foreach (string strConn in strConns)
            {
                // Looks for "database" in a segment; "Initial Catalog" does not match, so a string
                // that uses that key makes the method return without backing up.
                if (strConn.ToLower().Contains("database"))
                {
                    break;
                }
                iCatalogPos++;
            }
            int iServerPos = 0;
            foreach (string strConn in strConns)
            {
                // "Data Source" does not contain "server", so the key must be "Server=" or another
                // segment containing that word.
                if (strConn.ToLower().Contains("server"))
                {
                    break;
                }
                iServerPos++;
            }
            // The server segment is used only for this presence check; its value is never read.
            if (iCatalogPos == strConns.Length || iServerPos == strConns.Length)
                return;
            string sParam = strConns[iCatalogPos];
            int iCatalogStr = sParam.IndexOf('=');
            // For example, "Server=s;Database=shop;…" gives "shop".
            string sCatalogStr = sParam.Substring(iCatalogStr + 1);
            try
            {
                // The database name is inserted without brackets or escaping, while the path is
                // quote-escaped. For example, this gives " BACKUP DATABASE shop TO DISK =
                // 'D:\b.bak'".
                string strKill = " BACKUP DATABASE " + sCatalogStr + " TO DISK = '" + QuoteLiteral(path) + "'";
                // Runs as text on the main connection; the scalar result is discarded, and
                // failures are logged inside ExecuteScalarText before the rethrow below.
                ExecuteScalarText(strKill);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 从SqlParameter中得到整数值
        /// </summary>
        /// <param name="sqlResult"></param>
        /// <returns></returns>
        public static int SQL2IntResult(SqlParameter sqlResult)
        {
            // The value returned for null, DBNull and non-integer input.
            int iRes = 0;
            if (sqlResult.Value != null && !sqlResult.Value.Equals(DBNull.Value))
            {
                // Parses the text form. For example, 5 gives 5, "12" gives 12, while 3.5 gives
                // "3.5", which fails to parse and yields 0.
                if (int.TryParse(sqlResult.Value.ToString(), out iRes))
                {
                    return iRes;
                }
                else
                {
                    return 0;
                }
            }
            return iRes;
        }  

        /// <summary>
        /// 移动数据库
        /// </summary>
        /// <param name="fileName">备份文件名</param>
        /// <param name="newdatabase">数据库名</param>
        /// <param name="filepath">新数据库路径</param>
        public static void ExecuteDBRestore(string fileName, string newdatabase, string filepath, string type)
        {
            try
            {
                // The bool result is ignored; if creation fails, GetDbInfo below queries a missing
                // database and throws.
                CreateDB(newdatabase, filepath);//生成新的数据库
                string orgdataFileName = string.Empty;
                string orglogFileName = string.Empty;
                string curdataFileName = string.Empty;
                string curlogFileName = string.Empty;
                string strLogicalDataName = "";
                string strLogicalLogName = "";
                string strDataFileName = "";
                string strLogFileName = "";
                string mysql = "";
                // One master connection and one adapter serve both lookups and the restore; each
                // step overwrites the same command's CommandText.
                using (SqlConnection conn1 = new SqlConnection(connectionMasterString))
                {
                    SqlCommand cmd = new SqlCommand(mysql, conn1);
                    // Fill opens and closes the connection itself while it is closed, so the two
                    // lookups below need no explicit Open.
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    // Reads the backup's logical data and log names.
                    GetBackFileInfo(fileName, ref strLogicalDataName, ref strLogicalLogName, sda);
                    // Reads the physical .mdf and .ldf paths of the database that was just
                    // created, so the restore overwrites those files.
                    GetDbInfo(newdatabase, ref strDataFileName, ref strLogFileName, sda);
                    // For example, this gives "restore database [Shop2] from disk='D:\b.bak' with
                    // replace,move 'Shop' to 'D:\Data\Shop2.mdf',move 'Shop_log' to
                    // 'D:\Data\Shop2_log.ldf',replace". Empty names found by the lookups leave
                    // empty quotes in the statement.
                    mysql = string.Format("restore database [{0}] from disk='{1}' with replace,move '{2}' to '{3}',move '{4}' to '{5}',replace"
                                    , QuoteIdentifier(newdatabase), QuoteLiteral(fileName), QuoteLiteral(strLogicalDataName), QuoteLiteral(strDataFileName), QuoteLiteral(strLogicalLogName), QuoteLiteral(strLogFileName));
                    cmd.CommandText = mysql;
                    // Opened explicitly because ExecuteNonQuery, unlike Fill, needs an open
                    // connection.
                    cmd.Connection.Open();
                    // Runs with the command's default timeout, not the 300 seconds set by getCmd.
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取备份文件中的数据信息，用于还原数据库
        /// </summary>
        /// <param name="strFileName">备份文件名</param>
        /// <param name="strLogicalDataName">数据库名称</param>
        /// <param name="strLogicalLogName">数据库日志文件名称</param>
        /// <param name="sda">连接</param>
        private static void GetBackFileInfo(string strFileName, ref string strLogicalDataName,
            ref string strLogicalLogName, SqlDataAdapter sda)
        {
            // RESTORE FILELISTONLY returns one row per file in the backup, with LogicalName and
            // Type columns.
            DataTable dt = new DataTable();
            sda.SelectCommand.CommandText = string.Format("RESTORE FILELISTONLY FROM DISK = '{0}'", QuoteLiteral(strFileName));
            sda.Fill(dt);
            // Scans from the last row and returns once both names are set. For rows [D a, L b, D
            // c], it takes "c" and then "b"; the earlier "a" is never reached.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (dt.Rows[i]["Type"].ToString().ToUpper() == "D")
                {
                    strLogicalDataName = dt.Rows[i]["LogicalName"].ToString();
                }
                else if (dt.Rows[i]["Type"].ToString().ToUpper() == "L")
                {
                    strLogicalLogName = dt.Rows[i]["LogicalName"].ToString();
                }
                // Names that stay unset leave the caller's strings as they were passed in, empty
                // in ExecuteDBRestore.
                if (!string.IsNullOrEmpty(strLogicalDataName) && !string.IsNullOrEmpty(strLogicalLogName))
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 获取数据库的数据文件和日志文件，用于还原数据库
        /// </summary>
        /// <param name="strDBName">数据库名</param>
        /// <param name="strDataFileName">数据文件名称</param>
        /// <param name="strLogFileName">日志文件名称</param>
        /// <param name="sda">连接</param>
        private static void GetDbInfo(string strDBName, ref string strDataFileName,
            ref string strLogFileName, SqlDataAdapter sda)
        {
            // Lists the database's files through its sysfiles view, read across databases with the
            // [name].. prefix.
            DataTable dt = new DataTable();
            sda.SelectCommand.CommandText = string.Format("Select * from [{0}]..sysfiles", QuoteIdentifier(strDBName));
            sda.Fill(dt);
            // Scans forward and keeps the latest .mdf and .ldf paths until both are set; .ndf and
            // other extensions are skipped.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The extension test ignores case, so "SHOP.MDF" also counts as the data file.
                if (dt.Rows[i]["filename"].ToString().ToLower().EndsWith(".mdf"))
                {
                    strDataFileName = dt.Rows[i]["filename"].ToString();
                }
                else if (dt.Rows[i]["filename"].ToString().ToLower().EndsWith(".ldf"))
                {
                    strLogFileName = dt.Rows[i]["filename"].ToString();
                }
                if (!string.IsNullOrEmpty(strDataFileName) && !string.IsNullOrEmpty(strLogFileName))
                {
                    return;
                }
            }
        }

        #endregion
    }

}
