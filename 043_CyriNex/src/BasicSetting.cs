/*
 * Stores two settings in the "BasicSetting" section of an INI file under StaticHelper.SoftPath: a
 * flag for showing in/out images during monitoring, and a synchronization interval. Each getter
 * logs the operation, makes sure the file exists through HaveIniFile, writes a default when its
 * key reads back empty, then parses the stored text. Getters catch errors and return a fallback,
 * while setters let exceptions reach the caller. DeleteIniFile removes the file, so the next
 * HaveIniFile call recreates it with defaults.
 */
using FilesHelper;
using Model;
using System;
using System.Windows.Forms;

namespace CyriNex
{
    public class BasicSetting
    {
        /// <summary>
        /// Holds only the file name. Every access prepends StaticHelper.SoftPath by plain string
        /// concatenation, so that path must end with a separator for the file to land inside the
        /// folder.
        /// </summary>
        private static string IniFile = "IBasicSetting.ini";
        /// <summary>
        /// Writes defaults only when the whole file is absent. An existing file with a missing key
        /// is left as is, so each getter also checks its own key for a default. Failures are logged
        /// locally and uploaded as exception notes rather than thrown.
        /// </summary>
        public static void HaveIniFile()
        {
            try
            {
                if (!System.IO.File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "monitoringViewInOutImage", "true");
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "synchronizationTime ", "3600");
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message,
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 监测时是否显示出入图片
        /// </summary>
        /// <returns></returns>
        public static bool Get_MonitoringViewInOutImage()
        {
            try
            {
                NoteOperation.WriteNote("操作", "监测时显示出入图片",
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "监测时显示出入图片:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                HaveIniFile();
                string value = FilesHelper.IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "monitoringViewInOutImage");
                // An empty read means the key has no usable value, so the default "true" is
                // written and the key is read a second time instead of parsing the local variable.
                if ("".Equals(value))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "monitoringViewInOutImage", "true");
                }
                // bool.Parse accepts "True" and "False" in any letter case, which matches what
                // Set_MonitoringViewInOutImage stores through bool.ToString. Any other text throws
                // and lands in the catch.
                return bool.Parse(FilesHelper.IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "monitoringViewInOutImage"));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "监测时显示出入图片：" + ex.Message,
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("监测时显示出入图片:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                // This fallback applies when the file cannot be read or the stored text is not a
                // boolean, so a corrupt value hides the images instead of failing the caller.
                return false;
            }
        }
        /// <summary>
        /// 监测时是否显示出入图片
        /// </summary>
        public static void Set_MonitoringViewInOutImage(bool Value)
        {
            // Unlike the getter, this method has no try/catch, so an I/O failure reaches the
            // caller.
            HaveIniFile();
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "monitoringViewInOutImage", Value.ToString());
        }

        /// <summary>
        /// 同步服务器时间
        /// </summary>
        /// <returns></returns>
        public static long Get_SynchronizationTime()
        {
            try
            {
                NoteOperation.WriteNote("操作", "同步服务时间",
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "监测时显示出入图片:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                HaveIniFile();
                string value = FilesHelper.IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "synchronizationTime");
                // Uses the same empty-value repair as the image flag, with 3600 as the default.
                if ("".Equals(value))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "synchronizationTime", "3600");
                }
                // long.Parse throws on non-numeric or out-of-range text, for example "abc" or a
                // value past Int64.MaxValue. The catch then returns 3600.
                return long.Parse(FilesHelper.IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "synchronizationTime"));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "同步服务时间：" + ex.Message,
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name,
                ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("监测时显示出入图片:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Matches the default used when the key is seeded, so a failed read behaves like a
                // fresh setting.
                return 3600;
            }
        }
        /// <summary>
        /// 同步服务器时间
        /// </summary>
        public static void Set_SynchronizationTime(long Value)
        {
            // The value is stored as a decimal string, which Get_SynchronizationTime parses back
            // with long.Parse.
            HaveIniFile();
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "BasicSetting", "synchronizationTime", Value.ToString());
        }


        /// <summary>
        /// 删除配置文件
        /// </summary>
        /// <returns></returns>
        public static bool DeleteIniFile()
        {
            // Returns true both when the file was deleted and when it did not exist. It returns
            // false only when the existence check or the delete throws, for example when the file
            // is locked or access is denied.
            try
            {
                if (System.IO.File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    System.IO.File.Delete(StaticHelper.SoftPath + IniFile);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

}
