/*
 * Exposes INI reading for a given file path under a two-argument name; a missing key gives an
 * empty string.
 */
using Framework.Utility;

namespace Framework.Global.Utilities
{
    /// <summary>
    /// 按路径读取INI配置
    /// </summary>
    public class INIHelper : INI
    {
        public INIHelper(string path) : base(path)
        {
        }

        public string ReadValue(string section, string key)
        {
            return Read(section, key);
        }
    }
}
