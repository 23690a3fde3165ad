/*
 * Reads UTF-8 text files and returns an empty string instead of throwing when the file is missing.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace Framework.Utility
{
    /// <summary>
    /// 文本文件读取
    /// </summary>
    public static class TextReader
    {
        /// <summary>
        /// 读取整个文件内容，文件不存在时返回空串
        /// </summary>
        public static string GetText(string fileName)
        {
            return File.Exists(fileName) ? File.ReadAllText(fileName, Encoding.UTF8).Trim() : string.Empty;
        }

        /// <summary>
        /// 读取列表文件，各行以逗号连接
        /// </summary>
        public static string getAllCountries(string fileName)
        {
            if (!File.Exists(fileName)) return string.Empty;
            // Lines are trimmed and blank ones dropped, so the lines "a", "" and " b " become
            // "a,b".
            return string.Join(",", File.ReadAllLines(fileName, Encoding.UTF8).Select(l => l.Trim()).Where(l => l.Length > 0));
        }
    }
}
