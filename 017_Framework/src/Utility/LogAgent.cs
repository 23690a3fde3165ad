/*
 * Provides one shared log4net logger. The first Instance call configures log4net from the
 * application configuration file before any message is written.
 */
using System;
using log4net;

namespace Framework.Utility
{
    /// <summary>
    /// 日志代理，经log4net写日志（配置取自程序配置文件的log4net节）
    /// </summary>
    public class LogAgent
    {
        private static LogAgent instance;
        private static readonly object lockObj = new object();
        private readonly ILog log;

        private LogAgent()
        {
            log4net.Config.XmlConfigurator.Configure();
            log = LogManager.GetLogger(typeof(LogAgent));
        }

        public static LogAgent Instance()
        {
            // The lock makes concurrent first calls create and configure only one instance.
            lock (lockObj)
            {
                if (instance == null) instance = new LogAgent();
                return instance;
            }
        }

        public void Error(string source, Exception ex)
        {
            log.Error(source, ex);
        }

        public void Info(string msg)
        {
            log.Info(msg);
        }
    }
}
