/*
 * Runs PostgreSQL work through Npgsql for the rest of the framework, using a single connection
 * string that is resolved once and can later be replaced. Most query helpers open their own
 * connection per call and pass the SQL through PrepareCommand, which rewrites SQL Server style
 * markers into PostgreSQL syntax before running it. Paging helpers build LIMIT-based SELECTs or
 * filter a full reader in memory. Connection tests open the connection on a background worker and
 * poll it against a timeout. Database creation connects to the postgres maintenance database,
 * while backup and restore write a pg_dump or psql line into a shell process.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Data.Common;
namespace Framework.DBAccess
{
    using Framework.Utility;
    using Npgsql;
    using NHibernate;
    using Framework;
    using System.ComponentModel;
    /// <summary>
	/// Postgres 连接数据库操作类
	/// </summary>
#pragma warning disable 162, 168
	public class Postgres
    {
        /// <summary>
        /// Set by GetConnectionString the first time the class is used, and shared by every static
        /// helper below; SetConnection overwrites it for all later calls.
        /// </summary>
        private static string m_strConn = GetConnectionString();
        public static string connectionString
        {
            get { return m_strConn; }
            private set { m_strConn = value; }
        }

        /// <summary>
        /// 第一次取得连接库字符串
        /// </summary>
        /// <returns></returns>
        private static string GetConnectionString()
        {
            // A non-empty string from the ini file wins, and NHibernate configuration is only read
            // when it gives an empty string.
            string strConn = SessionManager.GetAppConnectionToFromSysIniFile();
            if (strConn.Length > 0) return strConn;
            else
            {
                // Configure() with no arguments loads the default NHibernate configuration, so the
                // connection string comes from there.
                NHibernate.Cfg.Configuration ss1 = new NHibernate.Cfg.Configuration();
                ss1.Configure();
                if (ss1.Properties.ContainsKey("connection.driver_class"))
                {
                    if (ss1.Properties.ContainsKey("connection.connection_string"))
                    {
                        //This is little add for get Password
                        string s = ss1.Properties["connection.connection_string"];
                        // The offsets 9 and 4 used below are the lengths of "Password=" and
                        // "Pwd=", so val starts right after the key, e.g.
                        // "Host=h;Password=abc;Database=d" gives val "abc;Database=d".
                        int idx = s.IndexOf("Password=");
                        string val = string.Empty;
                        string td = string.Empty;
                        if (idx >= 0)
                        {
                            val = s.Substring(idx + 9);
                        }
                        else
                        {
                            idx = s.IndexOf("Pwd=");
                            if (idx >= 0)
                            {
                                val = s.Substring(idx + 4);
                            }
                        }
                        if (!String.IsNullOrEmpty(val))
                        {
                            // Only a password followed by ';' is cut out, so td is "abc" in that
                            // example; a password at the very end of the string, with no ';' after
                            // it, leaves the string as it was.
                            int z = val.IndexOf(";");
                            if (z > 0)
                            {
                                td = val.Substring(0, z);
                                try
                                {
                                    s = s.Replace(td, td);
                                }
                                catch
                                {
                                    //if have specialString,Do not translate string,continue!!!
                                }
                                ss1.Properties["connection.connection_string"] = s;
                            }
                        }
                    }
                }
                // Whether or not the password step ran, the returned value is whatever is now
                // stored under connection.connection_string.
                return ss1.Properties["connection.connection_string"];
            }
        }

        /// <summary>
        ///  设置Connstr
        /// </summary>
        /// <param name="ConnStr"></param>
        public static void SetConnection(string ConnStr)
        {
            // Changing this affects every later call in this class, including ExecuteBackUp, which
            // parses server and database out of it.
            connectionString = ConnStr;
        }
        #region Test Connection string
        /// <summary>
        /// 测试连接数据库是否成功
        /// </summary>
        /// <returns>true:成功,false:失败</returns>
        public static bool TestConnection()
        {
            bool value = false;

            // An empty string skips the attempt and reports false without touching the network.
            if (connectionString != String.Empty)
            {
                // DbTestOverTime is used in seconds, because OpenConnection polls ten times per
                // second for that many seconds.
                int timeout = Framework.Utility.IniKeys.Instance.DbTestOverTime;
                using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString))
                {
                    // The using block disposes the connection as soon as polling ends, whether the
                    // open succeeded or timed out.
                    value = OpenConnection(conn, timeout);
                }
            }

            return value;
        }
        /// <summary>
        /// 测试连接数据库是否成功
        /// </summary>
        /// <returns>true:成功,false:失败</returns>
        public static bool TestConnection(string connStr)
        {
            bool value = false;
            // Same as the parameterless overload, but it tests the given string and leaves the
            // shared connectionString unchanged.
            if (connStr != String.Empty)
            {
                int timeout = Framework.Utility.IniKeys.Instance.DbTestOverTime;
                using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connStr))
                {
                    value = OpenConnection(conn, timeout);
                }
            }

            return value;
        }
        /// <summary>
        /// 用backgroundWorker启动一个线程来检验dB是否连接
		///输入值timeout 判断连结超时秒数，产生一个线程来判断数据库是否连结成功，答复会传递是否成功状态m_bolIsConnected
        /// </summary>
        /// <param name="IDbConn"></param>
        /// <returns></returns>
        private static bool OpenConnection(IDbConnection IDbConn, int timeout = 5)
        {
            // Opening runs on a worker thread, so a server that never answers cannot block the
            // caller for longer than the polling window.
            using (BackgroundWorker bgw = new BackgroundWorker())
            {
                // Captured by the DoWork delegate and read by the polling loop on the calling
                // thread, which is how the worker reports success back.
                bool m_bolIsConnected = false;
                bgw.WorkerSupportsCancellation = true;
                bgw.DoWork += delegate(Object o, DoWorkEventArgs e)
                {
                    try
                    {
                        // An empty connection string on the passed connection falls back to a
                        // fresh resolution through GetConnectionString.
                        if (IDbConn.ConnectionString == "")
                            IDbConn.ConnectionString = GetConnectionString();
                        IDbConn.Open();
                        if (IDbConn.State == ConnectionState.Open)
                        {
                            m_bolIsConnected = true;
                        }
                    }
                    catch
                    {
                    }
                };
                // Any exception from Open is swallowed inside DoWork, so a failure just leaves the
                // flag false until the timeout runs out.
                bgw.RunWorkerAsync();

                // Example: timeout 5 gives 50 checks of 100 ms, about 5 seconds at most; the loop
                // ends early once the flag turns true.
                int cnt = timeout * 10;
                for (int i = 0; i < cnt; i++)
                {
                    if (m_bolIsConnected) { break; }
                    System.Threading.Thread.Sleep(100);
                }
                // CancelAsync only sets a cancellation request, and the result returned is
                // whatever the flag holds when polling stopped.
                bgw.CancelAsync();
                return m_bolIsConnected;
            }
        }
        #endregion
        #region mysql Pager
        public DbDataReader GetPageList(string connectionString, string tblName, string fldName, int pageSize, int pageIndex, string fldSort, bool sort,string condition)
        {

            // The SQL is built by GetPagerSQL and run through the static ExecuteReader, which uses
            // the class connection string, so the caller must dispose the returned reader to close
            // its connection.
            string strSQL = GetPagerSQL(pageSize, pageIndex, tblName, fldName, fldSort, sort,condition);
            return ExecuteReader(strSQL, null);
        }
        public string GetPagerSQL(int pageSize, int pageIndex, string tblName, string fldName, string fldSort, bool isDesc, string condition)
        {
            string SortType = isDesc ? " DESC" : " ASC";
            // For the first page a plain ORDER BY with LIMIT pageSize is enough, e.g. pageSize 10
            // gives "... order by id ASC limit 10".
            if (pageIndex == 1)
                return "select " + fldName + " from " + tblName.ToString() + (string.IsNullOrEmpty(condition) ? string.Empty : (" where " + condition))
                    + " order by " + fldSort.ToString() + SortType + " limit " + pageSize.ToString();
            else
            {
                StringBuilder strSql = new StringBuilder();
                strSql.AppendFormat("select {0} from {1} ", fldName, tblName);
                //判断当前是第几页，如果是第一页，直接取前N行数据即可，否则按照主键索引取除去前几页多少行之后的数据
                strSql.AppendFormat(" where {0} not in (select {0} from {1} ", fldSort.Substring(fldSort.LastIndexOf(',') + 1, fldSort.Length - fldSort.LastIndexOf(',') - 1), tblName);
                if (!string.IsNullOrEmpty(condition))
                {
                    // With a condition, it filters the inner subquery and is repeated after "and"
                    // on the outer query, so both sides see the same rows. Example: pageSize 10,
                    // pageIndex 3, fldSort "name,id" excludes the ids of the first 20 rows.
                    strSql.AppendFormat(" where {0} order by {1}{2} limit {3}) and {0}", condition, fldSort, SortType, pageSize * (pageIndex - 1));
                }
                else
                {
                    strSql.AppendFormat(" order by {0}{1} limit {2}) ", fldSort, SortType, pageSize * (pageIndex - 1));
                }
                // The outer query then takes the next pageSize rows in the same order, i.e. rows
                // 21 to 30 in the example.
                strSql.AppendFormat(" order by {0}{1} limit {2}", fldSort, SortType, pageSize);
                return strSql.ToString();
            }
        }

        /// <summary>
        /// 获取翻页数据
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="tblName"></param>
        /// <param name="fldName"></param>
        /// <param name="fldSort"></param>
        /// <param name="isDesc"></param>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        public static System.Data.DataTable GetPager(int pageSize, int pageIndex, string tblName, string fldName, string fldSort, bool isDesc, out int totalCount, string condition)
        {
            // When a condition is given it is appended straight after " where 11=1 ", so it has to
            // start with a connector such as "and".
            string sql = "select " + fldName + " from " + tblName.ToString() + (string.IsNullOrEmpty(condition) ? string.Empty : (" where 11=1 " + condition))
                    + " order by " + fldSort.ToString() + (isDesc ? " DESC" : " ASC");

            // The whole sorted result is read once, giving both the total row count and the
            // requested page from a single query.
            using (System.Data.Common.DbDataReader dr = Postgres.ExecuteReader(sql, null))
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                int fieldCount = dr.FieldCount;
                // The table's columns copy the reader's names and .NET field types, so the rows
                // below can be copied by position.
                for (int i = 0; i < fieldCount; i++)
                {
                    System.Data.DataColumn column = new System.Data.DataColumn();
                    column.ColumnName = dr.GetName(i);
                    column.DataType = dr.GetFieldType(i);
                    dt.Columns.Add(column);
                }

                totalCount = 0;
                //先取到记录数
                int beginIndex = (pageIndex - 1) * pageSize + 1;
                int endIndex = pageIndex * pageSize;
                //判断当前第几条数据，将其加入dt
                while (dr.Read())
                {
                    // totalCount keeps counting past the page, so after the loop it holds the
                    // total number of rows the query returned.
                    totalCount += 1;
                    if (totalCount >= beginIndex && endIndex >= totalCount)
                    {
                        System.Data.DataRow row = dt.NewRow();
                        for (int i = 0; i < fieldCount; i++)
                        {
                            row[i] = dr[i];
                        }
                        dt.Rows.Add(row);
                    }
                }
                return dt;
            }
        }
        #endregion

        /// <summary>
        /// 执行一条查询语句，返回read数据
        /// </summary>
        public static DbDataReader ExecuteReader(string cmdText, params DbParameter[] cmdParms)
        {
            NpgsqlCommand cmd = new NpgsqlCommand();
            NpgsqlConnection conn = new NpgsqlConnection(connectionString);

            try
            {
                PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, cmdParms);
                // CloseConnection ties the connection's lifetime to the reader: disposing the
                // reader closes the connection, and nothing else here does on success.
                NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Parameters are detached from the command so the caller's DbParameter objects can
                // be added to another command.
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // On failure the connection is closed before rethrowing, because no reader exists
                // yet to close it.
                conn.Close();
                throw;
            }
        }

        #region BaseCommand

        #region ExecuteNonQuery
        /// <summary>
        /// 返回记录数
        /// </summary>
        /// <param name="connectionString">连接字串</param>
        /// <param name="tblName">表名</param>
        /// <param name="condition">条件</param>
        /// <returns>记录数</returns>
        public int GetCount(string connectionString, string tblName, string condition)
        {
            // The table name and condition are pasted into the SQL text as given, and an empty
            // condition leaves out the WHERE clause.
            StringBuilder StrCount = new StringBuilder("select count(*) from " + tblName);
            if (!string.IsNullOrEmpty(condition))
                StrCount.Append(" where " + condition);
            // The query goes through ExecuteScalarText, so it runs against the shared class
            // connection string.
            object obj = Postgres.ExecuteScalarText(StrCount.ToString());
            // count(*) comes back as a number whose text int.Parse turns into an int.
            return int.Parse(obj.ToString());
        }
        
        #endregion Old ExecuteNonQuery
        
        /// <summary>
        /// 执行指定数据库连接字符串的命令，直接返回结果。
        /// 示例：  
        ///  int result = ExecuteNonQueryText("update ...");
        /// </summary>
        /// <param name="cmdText">sql命令语句</param>
        /// <param name="cmdParms">执行命令所用参数的集合</param>
        /// <returns>返回命令影响的行数</returns>
        public static int ExecuteNonQueryText(string cmdText, params System.Data.Common.DbParameter[] cmdParms)
        {
            int val = -52;
            using (NpgsqlCommand cmd = new NpgsqlCommand())
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
                {
                    try
                    {
                        // PrepareCommand opens the fresh connection and rewrites the SQL before it
                        // runs.
                        Postgres.PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, cmdParms);
                        cmd.CommandType = CommandType.Text;
                        val = cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The failing SQL text is logged together with the exception, which is
                        // then rethrown to the caller.
                        WriteException.Write(ex, cmdText, "postgre");
                        throw ex;
                    }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                        // Clearing parameters in finally detaches the caller's parameters from
                        // this command, whether the call succeeded or failed.
                        cmd.Parameters.Clear();
                    }
                }
            }
            return val;
        }
        /// <summary>
		/// 执行指定数据库连接对象的命令，直接返回结果。 异常处理
		/// </summary>
		/// <param name="trans">数据库事务处理对象</param>
		/// <param name="cmdText">sql命令语句</param>
		/// <param name="cmdParms">执行命令所用参数的集合</param>
		/// <returns>返回命令影响的行数</returns>
		public static int ExecuteNonQuery(DbTransaction trans, string cmdText, params System.Data.Common.DbParameter[] cmdParms)
        {
            int val = -52;
            using (NpgsqlCommand cmd = new NpgsqlCommand())
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
                {
                    try
                    {
                        // The command runs on the transaction's own connection, not on the conn
                        // created above.
                        Postgres.PrepareCommand(cmd, trans.Connection, null, CommandType.StoredProcedure, cmdText, cmdParms);
                        // PrepareCommand set StoredProcedure, and this line switches it back, so
                        // cmdText always runs as plain SQL text.
                        cmd.CommandType = CommandType.Text;
                        val = cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        WriteException.Write(ex, cmdText, "postgre");
                        throw ex;
                    }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                        cmd.Parameters.Clear();
                    }
                }
            }
            return val;
        }

        #endregion

     

        #region ExecuteDataTable

        /// <summary>
		/// 返回DataTable
		/// </summary>
		/// <param name="cmdText"></param>
		/// <param name="cmdParms"></param>
		/// <returns></returns>
		public static DataTable GetDataTable(string cmdText, params DbParameter[] cmdParms)
        {
            DataTable dt = new DataTable();
            using (NpgsqlCommand cmd = new Npgsql.NpgsqlCommand())
            {
                using (NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString))
                {
                    // CommandType.StoredProcedure makes Npgsql treat cmdText as a function name
                    // rather than a SELECT; GetDataTableText is the variant for plain SQL.
                    PrepareCommand(cmd, conn, null, CommandType.StoredProcedure, cmdText, cmdParms);
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    da.SelectCommand = cmd;
                    // Millisecond is 0 to 999, so names look like "Table457" and two tables can
                    // end up with the same name.
                    dt.TableName = "Table" + DateTime.Now.Millisecond.ToString();
                    try
                    {
                        // The connection is already open from PrepareCommand, and the adapter
                        // leaves an already open connection open, so finally closes it.
                        da.Fill(dt);
                    }
                    catch (Exception ex)
                    {
                        WriteException.Write(ex, cmdText, "postgre");
                        throw ex;
                    }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                        cmd.Parameters.Clear();
                    }
                }
            }
            return dt;
        }

        /// <summary>
		/// 返回DataTable
		/// </summary>
		/// <param name="cmdText"></param>
		/// <param name="cmdParms"></param>
		/// <returns></returns>
		public static DataTable GetDataTableText(string cmdText, params DbParameter[] cmdParms)
        {
            DataTable dt = new DataTable();
            using (NpgsqlCommand cmd = new Npgsql.NpgsqlCommand())
            {
                using (NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString))
                {
                    // Same as GetDataTable except the text runs as ordinary SQL.
                    PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, cmdParms);
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    da.SelectCommand = cmd;
                    dt.TableName = "Table" + DateTime.Now.Millisecond.ToString();
                    try
                    {
                        da.Fill(dt);
                    }
                    catch (Exception ex)
                    {
                        WriteException.Write(ex, cmdText, "postgre");
                        throw ex;
                    }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                        cmd.Parameters.Clear();
                    }
                }
            }
            return dt;
        }

        #endregion

        #region ExecuteScalar

        /// <summary>
        /// 用现有的数据库连接执行一个sql命令（返回一个结果集的第一列）
        /// 示例：  
        ///  object result = ExecuteScalarText("select count(*) from ...");
        /// </summary>
        /// <param name="cmdText">sql命令语句</param>
        /// <param name="cmdParms">执行命令所用参数的集合</param>
        /// <returns>返回一个结果集的第一列</returns>
        public static object ExecuteScalarText(string cmdText, params DbParameter[] cmdParms)
        {
            object val = null;
            using (NpgsqlCommand cmd = new NpgsqlCommand())
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
                {
                    try
                    {

                        Postgres.PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, cmdParms);
                        // ExecuteScalar gives the first column of the first row, and null when the
                        // query returns no rows.
                        val = cmd.ExecuteScalar();
                    }
                    catch (Exception ex)
                    {
                        WriteException.Write(ex, cmdText, "postgre");
                        throw ex;
                    }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                        cmd.Parameters.Clear();
                    }
                }
            }
            return val;
        }

        /// <summary>
		/// 用现有的数据库连接执行一个sql命令（返回一个结果集的第一列）
		/// </summary>
		/// <param name="cmdText">存储过程名称或者sql命令语句</param>
		/// <param name="cmdParms">执行命令所用参数的集合</param>
		/// <returns>返回一个结果集的第一列</returns>
		public static object ExecuteScalar(string cmdText, params DbParameter[] cmdParms)
        {
            object val = null;
            using (NpgsqlCommand cmd = new NpgsqlCommand())
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
                {
                    try
                    {
                        // As with GetDataTable, cmdText is taken as a function name because of
                        // CommandType.StoredProcedure.
                        Postgres.PrepareCommand(cmd, conn, null, CommandType.StoredProcedure, cmdText, cmdParms);
                        val = cmd.ExecuteScalar();
                      
                    }
                    catch (Exception ex)
                    {
                        WriteException.Write(ex, cmdText, "postgre");
                        throw ex;
                    }
                    finally
                    {
 
                        cmd.Parameters.Clear();
                    }
                }
            }
            return val;
        }

        private static void PrepareCommand(DbCommand cmd, DbConnection conn, DbTransaction trans, CommandType cmdType, string cmdText, DbParameter[] cmdParms)
        {
            //连接打开则执行命令，未打开则先打开连接
            if (conn.State != ConnectionState.Open)
                conn.Open();
            //设置命令连接
            cmd.Connection = conn;
            //设置命令文本
            //单引号内的字面值保持原样
            string[] parts = cmdText.Split('\'');
            // Splitting on single quotes puts text outside string literals at even indexes, so
            // only those parts are rewritten. Example: "select [name] from t where id=@id and
            // note='a@b'" becomes "select \"name\" from t where id=:id and note='a@b'".
            for (int i = 0; i < parts.Length; i += 2)
                parts[i] = parts[i].Replace("@", ":").Replace("?", ":").Replace("[", "\"").Replace("]", "\"");
            cmd.CommandText = string.Join("'", parts);
            if (trans != null)
                cmd.Transaction = trans;
            //设置命令类型
            cmd.CommandType = cmdType;
            // CommandTimeout is in seconds, so commands may run for up to 3000 seconds before
            // Npgsql stops them.
            cmd.CommandTimeout = 3000;
            //设置命令参数
            if (cmdParms != null)
            {
                // Each parameter is cast to NpgsqlParameter, so passing any other DbParameter type
                // throws InvalidCastException here.
                foreach (NpgsqlParameter parameter in cmdParms)
                {
                    // Names get the same '@'/'?' to ':' rewrite as the SQL text, so "@id" in both
                    // places still match as ":id".
                    parameter.ParameterName = parameter.ParameterName.Replace("@", ":").Replace("?", ":");
                    cmd.Parameters.Add(parameter);
                }
            }
        }

        #endregion

        #region 建立Database以及數據庫備份

        /// <summary>
        /// 创建DB
        /// </summary>
        /// <param name="strDBName">数据库名称</param>
        /// <param name="strServer">IP地址</param>
        /// <param name="strUser">登入账户</param>
        /// <param name="strPassword">登入密码 </param>
        public static bool CreateDB(string strDBName, string strServer, string strUser, string strPassword)
        {

          
            try
            {
                // The connection goes to the postgres maintenance database on port 5432, because
                // the target database does not exist yet.
                string str = string.Format("Server={0};Port=5432;User Id={1};Password={2};Database=postgres;", strServer, strUser, strPassword);
                using (NpgsqlConnection conn = new NpgsqlConnection(str))
                {
                    bool issucecces = true;
                    try
                    {
                        conn.Open();
                        // The name is wrapped in double quotes with any embedded quote doubled,
                        // e.g. my"db becomes "my""db"; UTF8 encoding needs template0 as the
                        // template.
                        str = string.Format("CREATE DATABASE \"{0}\" WITH template=template0 OWNER = postgres ENCODING = 'UTF8';", (strDBName ?? string.Empty).Replace("\"", "\"\""));
                        NpgsqlCommand cmd = new NpgsqlCommand(str, conn);
                        cmd.ExecuteScalar();

                    }
                    catch (Exception ex)
                    {
                        // An error while opening or executing is logged and reported as false
                        // instead of being thrown.
                        issucecces = false;
                        WriteException.Write(ex);

                    }
                    finally
                    {
                        conn.Close();
                    }
                    return issucecces;
                }
            }
            catch
            {
                // The outer catch turns any other failure, such as an invalid connection string,
                // into false as well.
                return false;
            }
        }



        /// <summary>
        /// 创建DBRestore
        /// </summary>
        public static void ExecuteDBRestore(string strDBName, string strServer, string path)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // psql reads the dump file through shell input redirection, and each argument is
                // passed through QuoteArg first.
                sb.AppendFormat("psql -h {0} -p 5432 -U postgres -d {1} < {2} ", QuoteArg(strServer), QuoteArg(strDBName), QuoteArg(path));

                string cmd = sb.ToString();

                string workingDirectory = "C:\\DataZKTC\\postgresql\\bin";

                // StartCmd waits until the shell exits, so the restore has finished by the time
                // this returns.
                StartCmd(workingDirectory, cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 执行数据库的备份
        /// </summary>
        /// <param name="path"></param>
        public static void ExecuteBackUp(string path)
        {
            // Server and database are taken from the current shared connection string, so
            // SetConnection changes which database gets dumped.
            string[] s = Postgres.connectionString.Split(new char[] { ';' });
            //先找到DATABASE与SERVER所在的位置
            int dataBase = 0;
            foreach (var item in s)
            {
                // The first segment whose lowercased text contains "database" wins; if none does,
                // the index ends up equal to s.Length.
                if (item.ToLower().Contains("database"))
                {
                    break;
                }
                else
                {
                    dataBase += 1;
                }
            }
            int server = 0;
            foreach (var item in s)
            {
                if (item.ToLower().Contains("server"))
                {
                    break;
                }
                else
                {
                    server += 1;
                }
            }
            // If either key is missing the method returns silently and no backup is made.
            if (dataBase == s.Length || server == s.Length)
            {
                return;
            }
            //以等号index
            string database = s[dataBase];
            int database_index = database.IndexOf('=');
            // The value is everything after the first '=', e.g. "Server=dbhost;Database=app" gives
            // "dbhost" and "app".
            string dtabase = database.Substring(database_index + 1);

            string serverStr = s[server];
            string rserverStr = serverStr.Substring(serverStr.IndexOf('=') + 1);

            StringBuilder sb = new StringBuilder();
            // pg_dump output goes to path through shell redirection, always as user postgres on
            // port 5432.
            sb.AppendFormat("pg_dump -h {0} -p 5432 -U postgres {1} > {2}", QuoteArg(rserverStr), QuoteArg(dtabase), QuoteArg(path));

            string cmd = sb.ToString();

            string workingDirectory = "C:\\DataZKTC\\postgresql\\bin";

            StartCmd(workingDirectory, cmd);
        }

        /// <summary>
        /// 将命令行参数用双引号括起，避免拼接额外命令
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string QuoteArg(string value)
        {
            // Double quotes inside the value are removed rather than escaped, then the whole value
            // is wrapped in quotes; null becomes "".
            return "\"" + (value ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

        /// <summary>
        /// 调用cmd
        /// </summary>
        /// <param name="workingDirectory"></param>
        /// <param name="command"></param>
        private static void StartCmd(string workingDirectory, string command)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Off Windows the command goes to sh and psql/pg_dump are taken from PATH.
                bool unix = System.IO.Path.DirectorySeparatorChar == '/';
                // The tool line is sent to the shell's standard input rather than passed as
                // arguments, followed by "exit" so the shell ends.
                p.StartInfo.FileName = unix ? "sh" : "cmd.exe";//需要执行的文件名
                // An empty working directory makes the process start in the current directory, and
                // the tools are then found on PATH.
                p.StartInfo.WorkingDirectory = unix ? "" : workingDirectory;
                p.StartInfo.UseShellExecute = false;
                // Input has to be redirected so the command and the exit line can be written to
                // the shell.
                p.StartInfo.RedirectStandardInput = true;//重定向输入流
                p.StartInfo.RedirectStandardOutput = true;//重定向输出流
                p.StartInfo.CreateNoWindow = true;

                p.Start();//启动程序
                // The screens check Windows paths (with '\\'); sh takes them with '/'.
                p.StandardInput.WriteLine(unix ? command.Replace('\\', '/') : command);//P的标准输入
                p.StandardInput.WriteLine("exit");
                // The tool's output is read to its end, so the tool has finished when this returns.
                p.StandardOutput.ReadToEnd();
                // WaitForExit after reading all output means the shell has actually exited before
                // Close releases the process handle.
                p.WaitForExit();
                p.Close();//关闭应用
            }
            catch (Exception ex)
            {
                // Any failure to start or talk to the shell goes back to the caller unchanged.
                throw ex;
            }
        }

        #endregion
    }
#pragma warning restore 162, 168
}
