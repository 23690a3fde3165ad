/*
 * Each static method forwards to its matching static event and falls back when nothing is
 * subscribed. Set and Reset return false, the two void calls do nothing, and
 * GetWorkStationIpOrName returns its argument. Every call takes these fallbacks until the
 * subscribing code has run.
 */
namespace ElsaFen.Common.Model
{
    public delegate bool EnviromentSetEventHandler();
    public delegate void EnviromentActionEventHandler();
    public delegate string EnviromentIpOrNameEventHandler(string appointedLocalIP);

    /// <summary>
    /// 环境设置入口：ElsaFen.Common.SetEnvironment.Enviroment在其静态构造中注册实际的处理方法，
    /// 不引用该程序集的模块通过这里加载或重新加载运行环境
    /// </summary>
    public static class EnviromentSetting
    {
        /// <summary>
        /// Static events keep their subscribers for the life of the AppDomain, and a handler
        /// subscribed twice runs twice.
        /// </summary>
        public static event EnviromentSetEventHandler SetEventHandler;
        public static event EnviromentSetEventHandler ResetEventHandler;
        public static event EnviromentActionEventHandler SetResetFlagEventHandler;
        public static event EnviromentActionEventHandler GetFromINIFileEventHandler;
        public static event EnviromentIpOrNameEventHandler GetWorkStationIpOrNameHandler;

        /// <summary>
        /// 加载运行环境；尚未注册处理方法时返回false
        /// </summary>
        public static bool Set()
        {
            // With several subscribers, the invocation runs them all and returns the last
            // handler's result.
            return SetEventHandler != null && SetEventHandler();
        }

        /// <summary>
        /// 重新加载运行环境
        /// </summary>
        public static bool Reset()
        {
            return ResetEventHandler != null && ResetEventHandler();
        }

        /// <summary>
        /// 下次Set时重新加载
        /// </summary>
        public static void SetResetFlag()
        {
            if (SetResetFlagEventHandler != null) SetResetFlagEventHandler();
        }

        /// <summary>
        /// 从配置文件读取环境选项
        /// </summary>
        public static void GetFromINIFile()
        {
            if (GetFromINIFileEventHandler != null) GetFromINIFileEventHandler();
        }

        /// <summary>
        /// 指定地址是本机地址时返回它，否则返回本机的第一个地址
        /// </summary>
        public static string GetWorkStationIpOrName(string appointedLocalIP)
        {
            // With no subscriber, the given value comes back unchanged, including null.
            return GetWorkStationIpOrNameHandler != null ? GetWorkStationIpOrNameHandler(appointedLocalIP) : appointedLocalIP;
        }
    }
}
