/*
 * Persists the selected language as an integer in ILanguage.ini in the program directory, and
 * picks the list of plate prefixes for the current nation. HaveIniFile seeds the file with the
 * default value 86, and Get_Language and Set_Language read and write that value. DeleteIniFile
 * removes the file, so the next call reseeds the default. Get_CarTops stores its result in the
 * shared static CarTops and chooses by LangeHelper.m_Nation, not by the stored language value.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FilesHelper;
using Model;

namespace CyriNex
{
    public class LanguageSetting
    {
        private static string IniFile = "ILanguage.ini";

        /// <summary>
        /// Stays null until Get_CarTops assigns it, and keeps its previous value if that call fails
        /// before assignment.
        /// </summary>
        public static string[] CarTops;

        private static string CN_File = "CN_CarTop.txt";
        //简体中文默认车牌字段首字符
        private static string[] CN_CarTop = new string[]
        {
            "京","沪","粤","津","黑", "辽","青","蒙","吉","陕", "甘","宁","新","藏","贵", "豫","云","渝","皖","闽","湘", "鄂","浙","苏","晋","琼", "鲁","桂","川","冀","赣", "WJ"
        };


        /// <summary>
        /// Each default list holds 32 entries. The EN, MX, TH and TR lists match the CN list except
        /// for their first entry.
        /// </summary>
        private static string EN_File = "EN_CarTop.txt";
        //英文默认车牌字段首字符
        private static string[] EN_CarTop = new string[]
        {
            "京EN","沪","粤","津","黑", "辽","青","蒙","吉","陕", "甘","宁","新","藏","贵", "豫","云","渝","皖","闽","湘", "鄂","浙","苏","晋","琼", "鲁","桂","川","冀","赣", "WJ"
        };


        private static string MX_File = "MX_CarTop.txt";
        //墨西哥默认车牌字段首字符
        private static string[] MX_CarTop = new string[]
        {
            "京MX","沪","粤","津","黑", "辽","青","蒙","吉","陕", "甘","宁","新","藏","贵", "豫","云","渝","皖","闽","湘", "鄂","浙","苏","晋","琼", "鲁","桂","川","冀","赣", "WJ"
        };


        private static string TH_File = "TH_CarTop.txt";
        //泰国默认车牌字段首字符
        private static string[] TH_CarTop = new string[]
        {
            "京TH","沪","粤","津","黑", "辽","青","蒙","吉","陕", "甘","宁","新","藏","贵", "豫","云","渝","皖","闽","湘", "鄂","浙","苏","晋","琼", "鲁","桂","川","冀","赣", "WJ"
        };


        private static string TR_File = "TR_CarTop.txt";
        //土耳其默认车牌字段首字符
        private static string[] TR_CarTop = new string[]
        {
            "京TR","沪","粤","津","黑", "辽","青","蒙","吉","陕", "甘","宁","新","藏","贵", "豫","云","渝","皖","闽","湘", "鄂","浙","苏","晋","琼", "鲁","桂","川","冀","赣", "WJ"
        };


        /// <summary>
        /// Writes the default only when the file is missing. An existing file with a blank value is
        /// repaired by Get_Language instead.
        /// </summary>
        public static void HaveIniFile()
        {
            try
            {
                if (!File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LanguageSetting", "Language", Convert.ToString(86));
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Returns 0 after logging on any failure, including a non-numeric stored value, so callers
        /// see 0 rather than an exception.
        /// </summary>
        public static int Get_Language()
        {
            try
            {
                HaveIniFile();

                string Ret = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LanguageSetting", "Language");

                // A blank value is rewritten to the default and then read again, so a blank key
                // yields 86.
                if ("".Equals(Ret))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LanguageSetting", "Language", Convert.ToString(86));
                }

                return int.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LanguageSetting", "Language"));//取得值 86
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);

                return 0;
            }
        }

        public static void Set_Language(int Value)
        {
            try
            {
                HaveIniFile();
                // Any int is stored as given, with no range check.
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LanguageSetting", "Language", Value.ToString());
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 按当前语言取车牌首字符：程序目录下有该语言的 XX_CarTop.txt（逗号或换行分隔）时用文件，否则用默认列表
        /// </summary>
        public static void Get_CarTops()
        {
            try
            {
                string file = CN_File;
                string[] carTops = CN_CarTop;
                // Nations without a case here keep the CN file name and the CN list.
                switch (LangeHelper.m_Nation)
                {
                    case E_Nation.e_EN: file = EN_File; carTops = EN_CarTop; break;
                    case E_Nation.e_MX: file = MX_File; carTops = MX_CarTop; break;
                    case E_Nation.e_TH: file = TH_File; carTops = TH_CarTop; break;
                    case E_Nation.e_TR: file = TR_File; carTops = TR_CarTop; break;
                }
                // An existing file replaces the built-in list. Its text is split on commas and
                // line breaks with empty pieces dropped, so "京,沪\r\n粤" gives three entries. Spaces
                // are not trimmed, and an existing empty file yields an empty array rather than
                // the default.
                CarTops = File.Exists(StaticHelper.SoftPath + file) ? File.ReadAllText(StaticHelper.SoftPath + file).Split(new char[] { ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries) : carTops;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 删除Bin目录INI文件/用于恢复默认值
        /// </summary>
        /// <returns>bool</returns>
        public static bool DeleteIniFile()
        {
            try
            {
                if (File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    File.Delete(StaticHelper.SoftPath + IniFile);
                }

                return true;
            }
            catch (Exception)
            {
                // Failures are not logged; the false result is the only report.
                return false;
            }
        }
    }
}
