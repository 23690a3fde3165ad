/*
 * Builds NHibernate configurations and a session factory for backing up to or restoring from a
 * database, most directly a SQLite file given by path. Every entry point goes through
 * BuildConfiguration, which stores its result in the shared static cfg, and then builds
 * BackupSessionFactory from that cfg, so both statics reflect only the most recent call. Failures
 * in the path-based backup and restore are logged and reported to Finished subscribers; the
 * connection-string overload reports failure by returning null instead.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using Framework.Utility;
    using Framework.Global.Enviroment;
    using NHibernate;
    using NHibernate.Cfg;
    using System;
    using ElsaFen.Common.Entities;
    using ElsaFen.MC.IDAL;

    /// <summary>
    /// 处理备份数据库的类
    /// </summary>
    public class DBManager
    {
        /// <summary>
        /// Replaced by each successful build; holds the factory for the database last connected.
        /// </summary>
        private static ISessionFactory BackupSessionFactory = null;
        /// <summary>
        /// Written only by BuildConfiguration and read right after it, so BuildConfiguration must
        /// run before BuildSessionFactory.
        /// </summary>
        private static Configuration cfg = null;

        /// <summary>
        /// Static events: subscribers stay attached across calls until removed.
        /// </summary>
        public static event IncrementEvent onIncrement;
        public static event FinishedEvent Finished;
        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="backupFilePath">备份数据库的路径</param>
        public static void BackupDatabase(string backupFilePath)
        {
            try
            {
                ConnectDB(backupFilePath);
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                // Finished is raised only from these catch blocks, so subscribers learn that the
                // operation ended with an error.
                if (Finished != null)
                {
                    Finished();
                }
            }
        }
        /// <summary>
        ///  备份数据库
        /// </summary>
        /// <param name="connectionStr"></param>
        /// <param name="CreateTable"></param>
        /// <param name="DBKind"></param>
        /// <param name="copyData"></param>
        /// <returns></returns>
        public static NHibernate.Cfg.Configuration BackupDatabase(string connectionStr, bool CreateTable, DatabaseKind DBKind, bool copyData = false)
        {

            //BuildConfiguration
            BuildConfiguration(connectionStr, CreateTable, DBKind);
            //BuildSessionFactory
            try
            {
                // If DBKind matches no case, cfg keeps its earlier value, or stays null on a first
                // call, in which case this line throws and the method returns null.
                BackupSessionFactory = cfg.BuildSessionFactory();
                if (copyData)
                {
                }
                return cfg;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 还原数据库
        /// </summary>
        /// <param name="backupFilePath">备份数据库的路径</param>
        public static void RestoreDatabase(string backupFilePath)
        {
            try
            {
                // createTable false maps to hbm2ddl.auto update, so opening the backup file keeps
                // its existing tables; the backup is connected before ClearAllData runs.
                ConnectDB(backupFilePath, false);

                SystemInitialization.ClearAllData(null);
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                if (Finished != null)
                {
                    Finished();
                }
            }
        }
        /// <summary>
        /// 链接数据库
        /// </summary>
        /// <param name="backupFilePath">链接数据库的路径</param>
        /// <param name="createTable">是否在数据库中创建动态表</param>
        private static void ConnectDB(string backupFilePath, bool createTable = true)
        {
            // Example: backupFilePath C:\bak\p.db gives "Data Source=C:\bak\p.db", always built
            // with the SQLite kind.
            string connectionStr = string.Format("Data Source={0}", backupFilePath);
            BuildConfiguration(connectionStr, createTable, DatabaseKind.SQLite);
            //BuildSessionFactory
            BackupSessionFactory = cfg.BuildSessionFactory();
        }

        private static void WriteLog(string log)
        {
            WriteException.PrintLog(log);
        }

        /// <summary>
        /// Selects driver and dialect per database kind and stores the result in cfg; an unmatched
        /// kind leaves cfg untouched.
        /// </summary>
        private static void BuildConfiguration(string connectionStr, bool CreateTable, DatabaseKind DBKind)
        {
            switch (DBKind)
            {
                case DatabaseKind.MSSQL:
                    cfg = GetMSSQLConfiguration(connectionStr, CreateTable);
                    break;
                case DatabaseKind.MySQL:
                    cfg = GetMySQLConfiguration(connectionStr, CreateTable);
                    break;
                case DatabaseKind.SQLite:
                    cfg = GetSQLiteConfiguration(connectionStr, CreateTable);
                    break;
                case DatabaseKind.PostgreSQL:
                    cfg = GetPostgreSQLConfiguration(connectionStr, CreateTable);
                    break;
            }
        }
        

        private static Configuration GetPostgreSQLConfiguration(string connectString, bool CreateTable)
        {
            string DriverClass = "NHibernate.Driver.NpgsqlDriver";
            string dialect = "NHibernate.Dialect.PostgreSQLDialect";
            return GetConfiguration(DriverClass, dialect, connectString, CreateTable);
        }
        private static Configuration GetSQLiteConfiguration(string connectString, bool CreateTable)
        {
            string DriverClass = "NHibernate.Driver.SQLite20Driver";            
            string dialect = "NHibernate.Dialect.SQLiteDialect"; 
           
            return GetConfiguration(DriverClass, dialect, connectString, CreateTable); 
        }
        private static Configuration GetMSSQLConfiguration(string connectString, bool CreateTable)
        {
            string DriverClass = "NHibernate.Driver.SqlClientDriver";
            string dialect = "NHibernate.Dialect.MsSql2005Dialect";
            return GetConfiguration(DriverClass, dialect, connectString, CreateTable);
        }
        private static Configuration GetMySQLConfiguration(string connectString, bool CreateTable)
        {
            string DriverClass = "NHibernate.Driver.MySqlDataDriver";
            string dialect = "NHibernate.Dialect.MySQLDialect";
            return GetConfiguration(DriverClass, dialect, connectString, CreateTable);
        }
        /// <summary>
        /// Every kind shares these settings: SQL is echoed through show_sql, writes are batched 20
        /// at a time, and entity mappings are loaded from the ElsaFen.Common.Entities assembly.
        /// </summary>
        private static Configuration GetConfiguration(string DriverClass, string dialect, string connectString, bool CreateTable)
        {
            Configuration config = new Configuration();
            config.Properties["connection.driver_class"] = DriverClass;
            config.Properties["connection.connection_string"] = connectString;
            config.Properties["dialect"] = dialect;
            config.Properties["show_sql"] = "true";
            config.Properties["adonet.batch_size"] = "20";
            // With create, NHibernate drops and recreates the mapped tables when the session
            // factory is built, so existing table contents are lost; update only adds missing
            // tables and columns.
            if (CreateTable)
            {
                config.Properties["hbm2ddl.auto"] = "create";
            }
            else
            {
                config.Properties["hbm2ddl.auto"] = "update";
            }

            config.AddAssembly("ElsaFen.Common.Entities");

            return config;
        }

        /// <summary>
        /// Raises onIncrement with a progress message when anyone is subscribed; the null check
        /// avoids a NullReferenceException when there are no subscribers.
        /// </summary>
        private static void Increment(string msg)
        {
            if (onIncrement != null)
            {
                onIncrement(msg);
            }
        }

        public delegate void IncrementEvent(string msg);
        public delegate void FinishedEvent();


    }
}
