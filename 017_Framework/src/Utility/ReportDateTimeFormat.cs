/*
 * Collects the date conversions and format strings used for reports and database values, so that
 * all callers use the same formats.
 */
using System;

namespace Framework.Utility
{
    /// <summary>
    /// 报表与数据库使用的日期时间格式
    /// </summary>
    public static class ReportDateTimeFormat
    {
        /// <summary>
        /// 去掉毫秒，与数据库保存的精度一致
        /// </summary>
        public static DateTime convertToWDSDateTime(DateTime dt)
        {
            // The value is rebuilt from its parts, so 12:30:45.678 becomes 12:30:45 and Kind is
            // kept.
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, dt.Kind);
        }

        /// <summary>
        /// 把日期值或日期文本转为日期，不能转换时返回DateTime.MinValue
        /// </summary>
        public static DateTime convertToDateTime(object value)
        {
            if (value is DateTime) return (DateTime)value;
            DateTime dt;
            // Text is parsed with the current culture; null or unparsable values give
            // DateTime.MinValue instead of an exception.
            return value != null && DateTime.TryParse(value.ToString(), out dt) ? dt : DateTime.MinValue;
        }

        public static string GetReportDateString(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd");
        }

        public static string GetReportDateTimeString(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 未设置的日期（如尚未下班的结束时间）所用的最早日期
        /// </summary>
        public static DateTime GetFirstDateTime()
        {
            return new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// 报表绑定日期字段的格式串
        /// </summary>
        public static string GetReportDataFormat()
        {
            // When used with string.Format, placeholder 0 receives the date and shows it as
            // year-month-day.
            return "{0:yyyy-MM-dd}";
        }
    }
}
