/*
 * Parses date text with the invariant culture, so the result does not depend on regional settings;
 * invalid or null text throws.
 */
using System;
using System.Globalization;

namespace Framework.Global.Utilities
{
    /// <summary>
    /// 日期字符串的转换。
    /// </summary>
    public static class DateStringExtension
    {
        /// <summary>
        /// 按不变区域解析日期字符串，如 "2024-03-05"。
        /// </summary>
        public static DateTime ToDateTime(this string value)
        {
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
