/*
 * Builds one cached NHibernate session factory and hands out sessions from it. The connection
 * string comes first from an encrypted entry in Common.Ini; its text picks SQL Server or
 * PostgreSQL settings, which are written into the application's config file before NHibernate
 * loads that file. The static _sessionFactory and firstConnect are shared by all callers: the
 * factory is rebuilt whenever firstConnect is true, which then drops to false. GetSession opens
 * every session through GetInstance.
 */
using NHibernate;
using NHibernate.Cfg;
using System;
using System.Xml;
using Framework.Utility;
using log4net;
using Npgsql;
using System.Windows.Forms;

namespace Framework.DBAccess
{
    public class SessionManager
    {
        /// <summary>
        /// Shared by every caller of GetInstance and replaced each time it is rebuilt.
        /// </summary>
        private static ISessionFactory _sessionFactory; //Singleton
        /// <summary>
        /// Starts true so the first GetInstance call builds the factory; GetInstance sets it back
        /// to false after building.
        /// </summary>
        private static bool firstConnect = true;

        public static bool FirstConnect
        {
            get { return SessionManager.firstConnect; }
            set { SessionManager.firstConnect = true; }
        }

        /// <summary> 
        /// 得到一个加载了hibernate-mappings的ISessionFactory 
        /// </summary> 
        public static ISessionFactory GetInstance()
        {
            // Rebuilds when there is no factory yet or a reconnect was asked for; otherwise the
            // cached factory is returned unchanged.
            if (_sessionFactory == null || firstConnect)
            {
                // An empty result means the connection string already in the config file is used
                // instead.
                string connectionString = GetAppConnectionToFromSysIniFile();

                if (connectionString.Length > 0)
                {
                    ServerType type = ServerType.Postgres;

                    // The check is case sensitive: "Server=db;Port=5432;..." selects PostgreSQL,
                    // while "Data Source=db;Initial Catalog=x;..." or a lowercase "port=" selects
                    // SQL Server.
                    if (!connectionString.Contains("Port"))
                    { type = ServerType.MSSQL; }

                    // This must run before Configure below, so that the driver, dialect and
                    // connection string it writes are the ones NHibernate reads.
                    ModifyConfig("ElsaFen.UI.Main.exe.Config", GetConfiguration(connectionString, type));

                }

                Configuration c = new Configuration();
                c.Configure();

                string connectionString0 = connectionString.Length > 0 ? connectionString : c.Properties["connection.connection_string"];

                // Example: for "Host=h;Password=abc;Port=1", pwdPos + 9 skips the nine characters
                // of "Password=", so pwdString is "abc;Port=1".
                int pwdPos = connectionString0.IndexOf("Password=");

                string pwdString = string.Empty;

                string pwdString0 = string.Empty;

                if (pwdPos >= 0)
                {
                    pwdString = connectionString0.Substring(pwdPos + 9);
                }
                else
                {
                    // Fallback for the shorter key; the offset 4 skips the four characters of
                    // "Pwd=".
                    pwdPos = connectionString0.IndexOf("Pwd=");

                    if (pwdPos >= 0)
                    {
                        pwdString = connectionString0.Substring(pwdPos + 4);
                    }
                }

                if (!string.IsNullOrEmpty(pwdString))
                {
                    int lastPos = pwdString.IndexOf(";");

                    // With "abc;Port=1", lastPos is 3 and pwdString0 is "abc". When the password
                    // is the last segment and has no trailing ';', this block is skipped and the
                    // property stays as Configure loaded it.
                    if (lastPos > 0)
                    {
                        pwdString0 = pwdString.Substring(0, lastPos);

                        try
                        {
                            connectionString0 = connectionString0.Replace(pwdString0, pwdString0);
                        }
                        catch {}

                        c.Properties["connection.connection_string"] = connectionString0;
                    }
                }
                // Uses whatever mappings and properties Configure loaded plus the connection
                // string set above.
                _sessionFactory = c.BuildSessionFactory();            

                firstConnect = false;
            }
            return _sessionFactory;
        }

        /// <summary>
        /// Reads the SQLConnString key of the Setting section and decrypts it. An empty default is
        /// passed to the read for when the key is missing.
        /// </summary>
        public static string GetAppConnectionToFromSysIniFile()
        {
            Crypt crypt = new Crypt();

            string svrCfgPath = Framework.Utility.fun.GetConfigPath();

            string cfgPath = svrCfgPath + "\\Common.Ini";

            Framework.Utility.INI ini = new Framework.Utility.INI(cfgPath);

            string connectionString = crypt.Decrypt(ini.Read("Setting", "SQLConnString", ""));

            return connectionString;
        }

        /// <summary>
        /// Loads the file from the current working directory, not the executable's folder, so a
        /// different working directory points this at another file. The file is saved even when no
        /// session-factory node was found.
        /// </summary>
        public static void ModifyConfig(string filename, Configuration cfg)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;

            xml.Load(System.Environment.CurrentDirectory + "\\" + filename);

            XmlNode node = xml.SelectSingleNode("configuration");

            if (node != null)
            {
                XmlNodeList nodeList = node.ChildNodes;

                foreach (XmlNode node0 in nodeList)
                {
                    if (node0.Name == "#comment")
                    {
                        continue;
                    }
                    else if (node0.Name == "hibernate-configuration")//hibernate-configuration
                    {
                        foreach (XmlNode node1 in node0.ChildNodes)
                        {
                            if (node1.Name == "#comment")
                            {
                                continue;
                            }
                            else if (node1.Name == "session-factory")
                            {
                                XmlNodeList nodeList1 = node1.ChildNodes;

                                foreach (XmlNode node2 in nodeList1)
                                {
                                    if (node2.Name == "#comment")
                                    {
                                        continue;
                                    }
                                    else if (cfg != null)
                                    {
                                        // Matching is by substring of the whole element's XML,
                                        // tried in this order, so a node holding both
                                        // "connection.connection_string" and "dialect" is treated
                                        // only as the connection string.
                                        if (node2.OuterXml.IndexOf("connection.driver_class") >= 0)
                                        {
                                            node2.InnerText = cfg.Properties["connection.driver_class"];
                                        }
                                        else if (node2.OuterXml.IndexOf("connection.connection_string") >= 0)
                                        {
                                            node2.InnerText = cfg.Properties["connection.connection_string"];
                                        }
                                        else if (node2.OuterXml.IndexOf("dialect") >= 0)
                                        {
                                            node2.InnerText = cfg.Properties["dialect"];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            xml.Save(System.Environment.CurrentDirectory + "\\" + filename);
        }

        /// <summary>
        /// Any type other than MSSQL gets the PostgreSQL settings.
        /// </summary>
        public static Configuration GetConfiguration(string connectString, ServerType type)
        {
            switch (type)
            {
                case ServerType.MSSQL:
                    return GetMSSQLConfiguration(connectString);
                case ServerType.Postgres:
                    return GetPostgreSQLConfiguration(connectString);
                default:
                    return GetPostgreSQLConfiguration(connectString);
            }
        }

        private static Configuration GetMSSQLConfiguration(string connectString)
        {
            string driverClass = "NHibernate.Driver.SqlClientDriver";
            string dnDialect = "NHibernate.Dialect.MsSql2005Dialect";
            return GetConfiguration(driverClass, dnDialect, connectString);
        }

        private static Configuration GetPostgreSQLConfiguration(string connectString)
        {
            string driverClass = "NHibernate.Driver.NpgsqlDriver";
            string dnDialect = "NHibernate.Dialect.PostgreSQLDialect";
            return GetConfiguration(driverClass, dnDialect, connectString);
        }

        /// <summary>
        /// Builds a standalone configuration whose only use here is to carry these property values
        /// into ModifyConfig. Of them, ModifyConfig copies only the driver, connection string and
        /// dialect into the file.
        /// </summary>
        private static Configuration GetConfiguration(string DriverClass, string dialect, string connectString)
        {
            Configuration c = new Configuration();

            c.Properties["connection.driver_class"] = DriverClass;

            c.Properties["connection.connection_string"] = connectString;

            c.Properties["dialect"] = dialect;

            c.Properties["show_sql"] = "true";

            c.Properties["adonet.batch_size"] = "50";
            c.Properties["hbm2ddl.auto"] = "update";

            return c;
        }

        /// <summary>
        /// Every call opens a new session from the shared factory. The returned ISession is
        /// disposable, and the caller owns it.
        /// </summary>
        public static ISession GetSession()
        {
            ISessionFactory session = GetInstance();

            ISession s = session.OpenSession();

            return s;
        }
    }
}
