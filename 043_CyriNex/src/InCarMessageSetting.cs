using FilesHelper;
using Model;
using System;
using System.Collections.Generic;
using System.IO;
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
                if (File.Exists(StaticHelper.SoftPath + IniFile) == false) return;
                StaticHelper.lstInCars.Clear();
                string[] sectionKey = IniFileHelper.INIGetAllSectionNames(StaticHelper.SoftPath + IniFile);
                if (sectionKey != null)
                {
                    foreach (var item in sectionKey)
                    {
                        InOutCarMessageVO structInCarMessage = new InOutCarMessageVO();
                        structInCarMessage.carNum = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, item, "CarName");
                        structInCarMessage.devIP = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, item, "DevIP");
                        structInCarMessage.recognitionTime = long.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, item, "RecognitionTime"));
                        StaticHelper.lstInCars.Add(structInCarMessage);
                    }
                }
                File.Delete(StaticHelper.SoftPath + IniFile);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        public static void Set_InCars()
        {
            try
            {
                if (File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    File.Delete(StaticHelper.SoftPath + IniFile);
                }
                DateTime curDt = StaticHelper.getCurTime();
                List<InOutCarMessageVO> lstTemp
                    = StaticHelper.lstInCars.FindAll(v => v.recognitionTime >=
                    curDt.AddSeconds(-StaticHelper.m_Watchhouse.m_NormalModelWaitTime).Ticks);
                foreach (var item in lstTemp)
                {
                    string sectionInfo = item.carNum + "_" + item.recognitionTime.ToString();
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, sectionInfo, "CarName", item.carNum);
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, sectionInfo, "DevIP", item.devIP);
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, sectionInfo, "RecognitionTime", item.recognitionTime.ToString());
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
