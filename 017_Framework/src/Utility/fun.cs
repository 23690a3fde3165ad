/*
 * Collects unrelated helpers: creating objects by reflection, checking plate numbers against a
 * configurable pattern, time-of-day window checks, access to the language resources and the config
 * directory, and file-system checks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Framework.Language;

namespace Framework.Utility
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public static class fun
    {
        /// <summary>
        /// 默认车牌格式：汉字、字母、数字或"-"，4到12个字符
        /// </summary>
        private const string DefaultCarNORegex = @"^[\u4e00-\u9fa5A-Za-z0-9\-]{4,12}$";

        /// <summary>
        /// 加载程序集并按类名创建对象
        /// </summary>
        /// <param name="className">类的全名</param>
        /// <param name="assemblyName">程序集名</param>
        public static object CreateObj(string className, string assemblyName)
        {
            // Assembly.Load takes an assembly name, not a path; CreateInstance needs a public
            // parameterless constructor and returns null when the class is not found.
            return Assembly.Load(assemblyName).CreateInstance(className);
        }

        /// <summary>
        /// 检查车牌号格式，格式可由Common.Ini的[Options] CarNORegex设置
        /// </summary>
        public static bool CheckCarNO(string carNO)
        {
            if (string.IsNullOrEmpty(carNO)) return false;
            // The INI file is read on every call, so a changed CarNORegex takes effect at once; an
            // empty setting selects the default pattern, and the plate is trimmed before matching.
            string pattern = new INI().Read("Options", "CarNORegex");
            return Regex.IsMatch(carNO.Trim(), pattern.Length > 0 ? pattern : DefaultCarNORegex);
        }

        /// <summary>
        /// 判断当前时刻是否在时段内（只比较一天中的时刻，开始晚于结束时为跨午夜时段）
        /// </summary>
        public static bool CompareCurHourInTimeSpan(DateTime begin, DateTime end, DateTime now)
        {
            TimeSpan b = begin.TimeOfDay, e = end.TimeOfDay, n = now.TimeOfDay;
            // Both ends are inclusive. With begin 22:00 and end 06:00 the window wraps past
            // midnight, so 23:00 and 05:00 match but 12:00 does not; equal begin and end match
            // only that exact time.
            return b <= e ? (n >= b && n <= e) : (n >= b || n <= e);
        }

        /// <summary>
        /// 比较两个时间，早于、等于、晚于分别返回负数、0、正数
        /// </summary>
        public static int CompareDatetimeAndNow(DateTime dt, DateTime now)
        {
            // Only tick values are compared; Kind is ignored.
            return DateTime.Compare(dt, now);
        }

        /// <summary>
        /// 当前语言的资源
        /// </summary>
        public static ResourcesManagement GetLanageResouse()
        {
            return Framework.Language.Language.GetLanguageRes();
        }

        /// <summary>
        /// 配置文件（Common.Ini等）所在目录，即程序目录
        /// </summary>
        public static string GetConfigPath()
        {
            return INI.AppStartupPath;
        }

        /// <summary>
        /// 读取文件字节，文件不存在时返回null
        /// </summary>
        public static byte[] ByteFromFile(string fileName)
        {
            return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
        }

        public static bool DirectoryExist(string path)
        {
            return Directory.Exists(path);
        }

        public static bool FileExist(string fileName)
        {
            return File.Exists(fileName);
        }
    }
}
