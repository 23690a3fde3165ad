/*
 * Keeps three registration values, a number, a version and a key, in the RegeditMessage section of
 * IRegeditSetting.ini under StaticHelper.SoftPath. HaveIniFile creates the file with defaults when
 * it is missing. Each getter calls it first, reads its key, writes a default back if the value
 * came back empty and returns a second read. Setters write straight to the file, and DeleteIniFile
 * removes it so the next getter recreates the defaults.
 */
using FilesHelper;
using Model;
using System;
using System.IO;
using System.Reflection;

namespace CyriNex
{
    public class RegeditSetting
    {
        /// <summary>
        /// Joined to StaticHelper.SoftPath by plain concatenation, so SoftPath has to end with a
        /// directory separator for the file to sit inside that folder.
        /// </summary>
        private static string IniFile = "IRegeditSetting.ini";

        /// <summary>
        /// Checks for the file without creating it, unlike the getters.
        /// </summary>
        public static bool IsFileHave
        {
            get
            {
                return File.Exists(StaticHelper.SoftPath + IniFile);
            }
        }

        /// <summary>
        /// 有无ini配置文件
        /// </summary>
        public static void HaveIniFile()
        {
            try
            {
                // Existing files are left alone, so stored values are not reset here; errors are
                // logged and uploaded rather than thrown.
                if (!File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditNum", "");
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditVer ", "V1.4.0.1");
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditKey ", "");
                }
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 获取停车场点注册码
        /// </summary>
        /// <returns></returns>
        public static string Get_RegeditNum()
        {
            HaveIniFile();
            string value = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditNum");
            // For the number, the value written back on empty is itself empty, so the method still
            // returns the empty string.
            if ("".Equals(value))
            {
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditNum", "");
            }
            return IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditNum");
        }

        /// <summary>
        /// 设置停车场注册码
        /// </summary>
        /// <param name="Value"></param>
        public static void Set_RegeditNum(string Value)
        {
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditNum", Value);
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <returns></returns>
        public static string Get_RegeditVer()
        {
            HaveIniFile();
            string value = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditVer");
            if ("".Equals(value))
            {
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditVer", "V1.4.0.1");
            }
            return IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditVer");
        }

        /// <summary>
        /// 设置版本号
        /// </summary>
        /// <param name="Value"></param>
        public static void Set_RegeditVer(string Value)
        {
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditVer", Value);
        }

        /// <summary>
        /// 获取加密关键字
        /// </summary>
        /// <returns></returns>
        public static string Get_RegeditKey()
        {
            HaveIniFile();
            string value = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditKey");
            if ("".Equals(value))
            {
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditKey", "");
            }
            return IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditKey");
        }

        /// <summary>
        /// 设置加密关键字
        /// </summary>
        /// <param name="Value"></param>
        public static void Set_RegeditKey(string Value)
        {
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "RegeditMessage", "RegeditKey", Value);
        }

        /// <summary>
        /// 删除ini文件
        /// </summary>
        /// <returns></returns>
        public static bool DeleteIniFile()
        {
            try
            {
                // Returns true both when the file was deleted and when there was none; any
                // exception from the delete gives false.
                if (File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    File.Delete(StaticHelper.SoftPath + IniFile);
                }
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }
    }
}
