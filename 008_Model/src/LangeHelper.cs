/*
 * Returns localized UI text by key from one of nine resource sets, selected by the shared static
 * m_Nation setting. The resource managers are built once, when the class is first used, and load
 * from the entry assembly, or from this class's own assembly when GetEntryAssembly returns null.
 * m_Nation is static, so changing it switches the language for every later GetText call in the
 * process.
 */
using System;
using System.Reflection;
using System.Resources;

namespace Model
{
    public class LangeHelper
    {
        /// <summary>
        /// GetEntryAssembly returns null when called from unmanaged code, so the ?? fallback
        /// ensures each ResourceManager gets a real assembly to search.
        /// </summary>
        private static Assembly entryAssembly = Assembly.GetEntryAssembly() ?? typeof(LangeHelper).Assembly;
        /// <summary>
        /// ResourceManager does not read resources in its constructor, so a wrong base name or a
        /// missing resource set only surfaces on the first GetString call inside GetText.
        /// </summary>
        private static ResourceManager rm_CN = new ResourceManager("CyriNex.Languages.Resource_CN", entryAssembly);//获取语言包
        private static ResourceManager rm_EN = new ResourceManager("CyriNex.Languages.Resource_EN", entryAssembly);
        private static ResourceManager rm_MX = new ResourceManager("CyriNex.Languages.Resource_MX", entryAssembly);
        private static ResourceManager rm_TH = new ResourceManager("CyriNex.Languages.Resource_TH", entryAssembly);
        private static ResourceManager rm_TR = new ResourceManager("CyriNex.Languages.Resource_TR", entryAssembly);
        private static ResourceManager rm_ES = new ResourceManager("CyriNex.Languages.Resource_ES", entryAssembly);
        private static ResourceManager rm_ID = new ResourceManager("CyriNex.Languages.Resource_ID", entryAssembly);
        private static ResourceManager rm_TW = new ResourceManager("CyriNex.Languages.Resource_TW", entryAssembly);
        private static ResourceManager rm_VI = new ResourceManager("CyriNex.Languages.Resource_VI", entryAssembly);
        //当前语言包类型
        public static E_Nation m_Nation = E_Nation.e_CN;

        /// <summary>
        /// Looks up the key in the manager that matches m_Nation. A nation with no case here
        /// returns an empty string, and a key absent from the resource set returns null from
        /// GetString. A missing resource set or a null key makes GetString throw; the exception is
        /// caught and an empty string is returned. Callers should therefore handle both null and
        /// empty results.
        /// </summary>
        public static string GetText(string key)
        {
            try
            {
                string str = "";
                switch (m_Nation)
                {
                    case E_Nation.e_CN:
                        str = rm_CN.GetString(key);
                        break;
                    case E_Nation.e_EN:
                        str = rm_EN.GetString(key);
                        break;
                    case E_Nation.e_MX:
                        str = rm_MX.GetString(key);
                        break;
                    case E_Nation.e_TH:
                        str = rm_TH.GetString(key);
                        break;
                    case E_Nation.e_TR:
                        str = rm_TR.GetString(key);
                        break;
                    case E_Nation.e_ES:
                        str = rm_ES.GetString(key);
                        break;
                    case E_Nation.e_ID:
                        str = rm_ID.GetString(key);
                        break;
                    case E_Nation.e_TW:
                        str = rm_TW.GetString(key);
                        break;
                    case E_Nation.e_VI:
                        str = rm_VI.GetString(key);
                        break;
                }
                return str;
            }
            catch (Exception e)
            {
                return "";
            }
        }
    }
}
