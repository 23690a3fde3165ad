/*
 * Reads and writes appSettings values through Config, turning a missing value into an empty
 * string; the report calculation date pair is read through the same lookup.
 */
using Framework.Utility;

namespace Framework.Global.Utilities
{
    /// <summary>
    /// 程序配置文件（appSettings）中的设置项。
    /// </summary>
    public static class AppSettingHelper
    {
        /// <summary>
        /// 读取设置项，没有时为空串。
        /// </summary>
        public static string GetAppSetElement(string key)
        {
            // The ?? guard means the result is never null, whatever Config.GetValue returns.
            return Config.GetValue(key, string.Empty) ?? string.Empty;
        }

        /// <summary>
        /// 写入设置项并保存配置文件。
        /// </summary>
        public static void SetConfigurations(string key, string value)
        {
            Config.SetValue(key, value);
        }

        /// <summary>
        /// 报表的计算日期范围（CalculateStartDate、CalculateEndDate），没有设置时为空串。
        /// </summary>
        public static void GetCalculateDate(ref string startDate, ref string endDate)
        {
            startDate = GetAppSetElement("CalculateStartDate");
            endDate = GetAppSetElement("CalculateEndDate");
        }
    }
}
