/*
 * Reads and writes key=value settings in an INI-style UTF-8 text file. Every Read reparses the
 * whole file into a case-insensitive dictionary, so changes made by Write or by hand show up on
 * the next read. Write rewrites the whole file: it replaces the first matching key in the section
 * or inserts a new line after the section's last non-blank line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Framework.Utility
{
    /// <summary>
    /// INI配置文件读写，默认为程序目录下的Common.Ini
    /// </summary>
    public class INI
    {
        /// <summary>
        /// 程序启动目录
        /// </summary>
        public static string AppStartupPath
        {
            // Trailing separators are trimmed so that appending "\Common.Ini" gives a single
            // separator.
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }

        private string path;

        public INI() : this(AppStartupPath + "\\Common.Ini")
        {
        }

        public INI(string iniPath)
        {
            path = iniPath;
        }

        /// <summary>
        /// 读取键值，没有时返回默认值
        /// </summary>
        public string Read(string section, string key, string defaultValue = "")
        {
            string value;
            // The lookup key joins section and key with a newline, as Load builds it; a missing
            // file or key gives defaultValue.
            return Load().TryGetValue(section + "\n" + key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// 以枚举名为节名读取键值
        /// </summary>
        public string Read(Enum section, string key, string defaultValue = "")
        {
            return Read(SectionName(section), key, defaultValue);
        }

        /// <summary>
        /// 写入键值，文件或节不存在时创建
        /// </summary>
        public void Write(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // sectionEnd starts just after a matching header, so a key can also be inserted
                // into an empty section.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase)) sectionEnd = i + 1;
                    continue;
                }
                if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase)) continue;
                // sectionEnd moves only on non-blank lines, so new keys go before blank separator
                // lines. Example: for [Options], A=1, blank, [Other], writing B=2 to Options
                // inserts it at index 2, right after A=1.
                if (line.Length > 0) sectionEnd = i + 1;
                int pos = line.IndexOf('=');
                if (pos > 0 && string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The line is rewritten as key=value, dropping its original spacing and key
                    // casing.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
                    return;
                }
            }
            if (sectionEnd < 0)
            {
                // With no matching section, a new header is appended at the end of the file and
                // the key goes right after it.
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// 节名与键名不分大小写，键为"节\n键"
        /// </summary>
        private Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(path)) return values;
            // Keys that appear before any header are stored under the empty section name.
            string section = string.Empty;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    int pos = line.IndexOf('=');
                    string key = section + "\n" + line.Substring(0, pos).Trim();
                    // Only the first occurrence of a key in a section is kept; the ; check skips
                    // commented lines that contain =.
                    if (!values.ContainsKey(key)) values.Add(key, line.Substring(pos + 1).Trim());
                }
            }
            return values;
        }

        /// <summary>
        /// 同值的枚举名取最先声明的一个
        /// </summary>
        private static string SectionName(Enum section)
        {
            foreach (FieldInfo field in section.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null).Equals(section)) return field.Name;
            }
            // A value with no matching named field, such as an undeclared number, falls back to
            // ToString.
            return section.ToString();
        }
    }
}
