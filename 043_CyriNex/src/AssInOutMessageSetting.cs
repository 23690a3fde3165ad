/*
 * Keeps records of outgoing cars (plate, device IP, recognition time) in an INI file under
 * StaticHelper.SoftPath, and declares serializable holders for device version data and offline
 * data. Get_OutCars and Set_OutCars run Load and Save on the shared StaticHelper.lstOutCars list.
 * Both log any exception locally, upload it over the websocket channel and swallow it. After a
 * complete read, Load deletes the file, so a second Load with no Save in between finds no file and
 * leaves the list as it is.
 */
using FilesHelper;
using Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
namespace CyriNex
{
    public class OutCarMessageSetting
    {
        /// <summary>
        /// Joined straight onto StaticHelper.SoftPath with no separator added, so the full path is
        /// SoftPath followed by this name.
        /// </summary>
        private static string IniFile = "IOutCars.ini";

        /// <summary>
        /// If Load throws partway through, the list has already been cleared and keeps only the
        /// cars read before the failure, and the file is not deleted.
        /// </summary>
        public static void Get_OutCars()
        {
            try
            {
                Load(IniFile, StaticHelper.lstOutCars);
            }
            catch (Exception ex)
            {
                // Writes the failure to the local note log with its stack trace, then sends a
                // shorter message through the websocket upload; nothing is rethrown to the caller.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon( new ExceptionNoteVO( "问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Save deletes the old file before writing, so a failure in the middle of writing can
        /// leave a file that holds only some of the cars.
        /// </summary>
        public static void Set_OutCars()
        {
            try
            {
                Save(IniFile, StaticHelper.lstOutCars);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Reads the cars saved in iniFile into cars; InCarMessageSetting uses it for the entering cars.
        /// </summary>
        internal static void Load(string iniFile, List<InOutCarMessageVO> cars)
        {
            // With no file, the list keeps its current contents; an existing file with no sections
            // still clears it.
            if (File.Exists(StaticHelper.SoftPath + iniFile) == false) return;

            cars.Clear();

            // Each section is one car. The section name is never parsed; all values come from the
            // keys inside the section.
            string[] sectionKey = IniFileHelper.INIGetAllSectionNames(StaticHelper.SoftPath + iniFile);
            if (sectionKey != null)
            {
                foreach (var item in sectionKey)
                {
                    InOutCarMessageVO structOutInCarMessage = new InOutCarMessageVO();

                    structOutInCarMessage.carNum = IniFileHelper.IniReadValue(StaticHelper.SoftPath + iniFile, item, "CarName");
                    structOutInCarMessage.devIP = IniFileHelper.IniReadValue(StaticHelper.SoftPath + iniFile, item, "DevIP");
                    // A missing or non-numeric RecognitionTime makes long.Parse throw, which
                    // ends the whole load in the caller's catch.
                    structOutInCarMessage.recognitionTime = long.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + iniFile, item, "RecognitionTime"));

                    cars.Add(structOutInCarMessage);
                }
            }
            // Reached only when every section parsed, which makes the file a one-time handoff
            // between Save and the next Load.
            File.Delete(StaticHelper.SoftPath + iniFile);
        }

        /// <summary>
        /// Writes the cars of the last m_NormalModelWaitTime seconds into iniFile.
        /// </summary>
        internal static void Save(string iniFile, List<InOutCarMessageVO> cars)
        {
            // Starts from an empty file so that cars dropped by the time filter below don't
            // survive from an earlier save.
            if (File.Exists(StaticHelper.SoftPath + iniFile))
            {
                File.Delete(StaticHelper.SoftPath + iniFile);
            }

            DateTime curDt = StaticHelper.getCurTime();
            // recognitionTime is compared with DateTime ticks. With a wait time of 30 s, a car
            // recognized exactly 30 s ago is kept because the test is >=, and one recognized 31 s
            // ago is dropped.
            List<InOutCarMessageVO> lstTemp
                = cars.FindAll(v => v.recognitionTime >=
                curDt.AddSeconds(-StaticHelper.m_Watchhouse.m_NormalModelWaitTime).Ticks);

            foreach (var item in lstTemp)
            {
                // Two records with the same plate and the same tick value map to one section, so
                // the later write overwrites the earlier one.
                string sectionInfo = item.carNum + "_" + item.recognitionTime.ToString();
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + iniFile, sectionInfo, "CarName", item.carNum);
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + iniFile, sectionInfo, "DevIP", item.devIP);
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + iniFile, sectionInfo, "RecognitionTime", item.recognitionTime.ToString());
            }
        }
    }

    /// <summary>
    /// Pairs a device IP with its version details. devVerinfo starts as an empty instance rather
    /// than null.
    /// </summary>
    [Serializable]
    public class DevVerInfoJSon
    {
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public DevVerinfo devVerinfo = new DevVerinfo();
    }
    [Serializable]
    public class DevVerinfo
    {
        /// <summary>
        ///设备模块SDK版本类型及版本号
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string SDK_Ver;

        /// <summary>
        /// 设备模块硬件版本类型及版本号
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string Firm_Ver;

        /// <summary>
        /// 设备模块识别软件算法版本类型及版本号
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string Algorithm_Ver;
    }
    /// <summary>
    /// Carries an integer type tag alongside an untyped payload. The object stored in data decides
    /// what gets serialized.
    /// </summary>
    [Serializable]
    public class OffLineDataJSon
    {
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public int type;
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public Object data;
    }
}
