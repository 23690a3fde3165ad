/*
 * Saves and restores the shared pending-entry list StaticHelper.lstInCars through the Load and
 * Save helpers on OutCarMessageSetting, using its own file name. Both methods catch every
 * exception, write a local note and upload an exception record, so a failed load or save never
 * reaches the caller.
 */
using Model;
using System;
using System.Reflection;

namespace CyriNex
{
    /// <summary>
    /// 入场车辆识别信息的保存与恢复（与 OutCarMessageSetting 相同，使用 IInCars.ini）
    /// </summary>
    public class InCarMessageSetting
    {
        private static string IniFile = "IInCars.ini";

        public static void Get_InCars()
        {
            try
            {
                OutCarMessageSetting.Load(IniFile, StaticHelper.lstInCars);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// FrmMain calls this while closing, after every device has been logged out.
        /// </summary>
        public static void Set_InCars()
        {
            try
            {
                OutCarMessageSetting.Save(IniFile, StaticHelper.lstInCars);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
