/*
 * Holds numeric options that are read once from [Options] in the default Common.Ini when the
 * singleton is created; later file edits are not seen in this process.
 */
namespace Framework.Utility
{
    /// <summary>
    /// Common.Ini中[Options]节的数值设置
    /// </summary>
    public class IniKeys
    {
        public static readonly IniKeys Instance = new IniKeys();

        /// <summary>
        /// 测试数据库连接的超时秒数
        /// </summary>
        public int DbTestOverTime { get; private set; }

        /// <summary>
        /// 查询返回的最多行数
        /// </summary>
        public int MaxQueryCount { get; private set; }

        private IniKeys()
        {
            INI ini = new INI();
            int value;
            // Missing or non-integer text falls back to 5 seconds and 10000 rows.
            DbTestOverTime = int.TryParse(ini.Read("Options", "DbTestOverTime"), out value) ? value : 5;
            MaxQueryCount = int.TryParse(ini.Read("Options", "MaxQueryCount"), out value) ? value : 10000;
        }
    }
}
