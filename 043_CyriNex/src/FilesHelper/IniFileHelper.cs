/*
 * Reads and writes INI files without native calls. Every public method loads the whole file into a
 * line list, finds the section header and key by a case-insensitive comparison of trimmed text,
 * edits the list and, for writes, saves the whole file again as UTF-8 without a BOM. FindSection,
 * SectionEnd and FindKey treat a section as the lines after its header up to the next line
 * starting with '['. All access goes through one static lock, which serialises calls only within
 * this process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FilesHelper
{
    /// <summary>
    /// INI 文件读写（托管实现，按 Windows 私有配置文件的规则：节名、键名不区分大小写并去掉首尾空白，
    /// 读不到的键返回空串，写入时文件或节不存在则创建）
    /// </summary>
    public class IniFileHelper
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// 写入键值
        /// </summary>
        public static void IniWriteValue(string path, string section, string key, string value)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines(path);
                int start = FindSection(lines, section);
                // A missing section or file is appended at the end with the key as its only line,
                // e.g. writing Port=80 to [Net] in an empty file gives "[Net]" then "Port=80".
                if (start < 0)
                {
                    lines.Add("[" + section.Trim() + "]");
                    lines.Add(key.Trim() + "=" + value);
                }
                else
                {
                    int end = SectionEnd(lines, start);
                    int at = FindKey(lines, start, end, key);
                    if (at >= 0)
                    {
                        // An existing key is replaced in place; only the first matching line
                        // changes.
                        lines[at] = key.Trim() + "=" + value;
                    }
                    else
                    {
                        // A new key goes at the section end, just before the next header, e.g. for
                        // [A], x=1, [B], writing y=2 inserts at index 2, giving [A], x=1, y=2,
                        // [B].
                        lines.Insert(end, key.Trim() + "=" + value);
                    }
                }
                // The file is rewritten from the list, so untouched lines and comments survive,
                // but the encoding becomes UTF-8 without a BOM.
                File.WriteAllLines(path, lines, new UTF8Encoding(false));
            }
        }

        /// <summary>
        /// 读取键值，没有时返回空串
        /// </summary>
        public static string IniReadValue(string path, string section, string key)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines(path);
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    return "";
                }
                int at = FindKey(lines, start, SectionEnd(lines, start), key);
                // The value is everything after the first '=', trimmed, e.g. "Port = 80 " reads as
                // "80".
                return at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 获取所有节名，文件不存在时返回 null
        /// </summary>
        public static string[] INIGetAllSectionNames(string path)
        {
            lock (fileLock)
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                // Any trimmed line wrapped in [ ] counts as a header; a file with no headers gives
                // an empty array.
                return ReadLines(path).Select(l => l.Trim()).Where(l => l.StartsWith("[") && l.EndsWith("]"))
                    .Select(l => l.Substring(1, l.Length - 2).Trim()).ToArray();
            }
        }

        /// <summary>
        /// 删除整个节
        /// </summary>
        public static void INIDeleteSection(string path, string section)
        {
            lock (fileLock)
            {
                List<string> lines = ReadLines(path);
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    return;
                }
                // Removes the header and every line up to the next header, blank lines and
                // comments included; a missing section leaves the file unwritten.
                lines.RemoveRange(start, SectionEnd(lines, start) - start);
                File.WriteAllLines(path, lines, new UTF8Encoding(false));
            }
        }

        private static List<string> ReadLines(string path)
        {
            // A missing file reads as empty, so reads return "" and writes create it.
            return File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).ToList() : new List<string>();
        }

        // 节头所在行号
        private static int FindSection(List<string> lines, string section)
        {
            string head = "[" + section.Trim() + "]";
            // Returns the first matching header, so with a duplicated section name only its first
            // copy is reached.
            return lines.FindIndex(l => string.Equals(l.Trim(), head, StringComparison.OrdinalIgnoreCase));
        }

        // 下一个节头（或文件尾）所在行号
        private static int SectionEnd(List<string> lines, int start)
        {
            // Any line whose trimmed start is '[' ends the section, including one not closed with
            // ']'.
            int next = lines.FindIndex(start + 1, l => l.TrimStart().StartsWith("["));
            return next < 0 ? lines.Count : next;
        }

        private static int FindKey(List<string> lines, int start, int end, string key)
        {
            for (int i = start + 1; i < end; i++)
            {
                int eq = lines[i].IndexOf('=');
                // eq > 0 skips lines without '=' and lines beginning with '='.
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
