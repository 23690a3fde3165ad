/*
 * Keeps a store of pending send records in NotSendGather.ini in the program directory. A second
 * file, NotSendedGather.ini, holds records in the same layout. Each record is an INI section named
 * NoUpData_ followed by its numeric id, with the keys id, upNumCur, isSend, function and sendData.
 * Get_ID hands out those ids from a counter kept in the IDManage section of the first file. Most
 * methods on the first file call HaveIniFile first, so the file and its counter exist before any
 * read or write. Only HaveIniFile and the two list readers catch exceptions, logging and reporting
 * them before swallowing them; in the other methods, exceptions reach the caller.
 */
namespace CyriNex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using FilesHelper;
    using Model;

    public class IniNotSendManage
    {
        private const string IniSendFile = "NotSendGather.ini";
        private const string IniSendedFile = "NotSendedGather.ini";

        /// <summary>
        /// Seeds a missing file with AutoID 0, so the first Get_ID call returns 1. An existing file
        /// is left untouched even if its counter is absent; Get_ID handles that case itself.
        /// Exceptions are logged through NoteOperation and passed to
        /// AllWebSocketFunctions.ExceNoteUpLoad_JSon, then swallowed, so callers carry on as if the
        /// file exists.
        /// </summary>
        public static void HaveIniFile()
        {
            try
            {
                if (!File.Exists(StaticHelper.SoftPath + "NotSendGather.ini"))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "IDManage", "AutoID", "0");
                }
            }
            catch (Exception exception)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + exception.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exception.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exception.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Read, increment, write: a stored AutoID of 5 returns 6 and leaves 6 in the file, so ids
        /// start at 1 and each call uses up one. A non-numeric stored value makes int.Parse throw,
        /// and nothing here catches it.
        /// </summary>
        public static int Get_ID()
        {
            HaveIniFile();
            string text = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", "IDManage", "AutoID");
            // An empty read is reset to 0 before parsing, because int.Parse rejects an empty
            // string.
            if ("".Equals(text))
            {
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "IDManage", "AutoID", "0");
            }
            int num = 1 + int.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", "IDManage", "AutoID"));
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "IDManage", "AutoID", num.ToString());
            return num;
        }

        /// <summary>
        /// Reads the section for one id; for example, id 7 reads section NoUpData_7. upNumCur and
        /// isSend go through int.Parse and bool.Parse with no catch, so a malformed value throws to
        /// the caller.
        /// </summary>
        public static NoUpDataVO Get_SendStructData(int id)
        {
            HaveIniFile();
            NoUpDataVO vo = new NoUpDataVO {
                upNumCur = int.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + id.ToString(), "upNumCur")),
                isSend = bool.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + id.ToString(), "isSend")),
                function = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + id.ToString(), "function"),
                sendData = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + id.ToString(), "sendData")
            };
            return vo;
        }

        /// <summary>
        /// Returns only records whose isSend parses as true, and records marked false are skipped.
        /// The id comes from the text after the last underscore in the section name, not from the
        /// stored id key: NoUpData_12 yields 12.
        /// </summary>
        public static List<NoUpDataVO> Get_SendStructDatas()
        {
            List<NoUpDataVO> list = new List<NoUpDataVO>();
            try
            {
                string[] strArray = IniFileHelper.INIGetAllSectionNames(StaticHelper.SoftPath + "NotSendGather.ini");
                // A null section list leaves the result empty.
                if (strArray != null)
                {
                    foreach (string str in strArray)
                    {
                        // This is a Contains test rather than a prefix test, so any section name
                        // with NoUpData_ inside it is taken, while IDManage is not.
                        if (str.Contains("NoUpData_"))
                        {
                            // isSend is parsed first, so the other keys of a skipped record are
                            // never read.
                            bool flag = bool.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", str, "isSend"));
                            if (!flag)
                            {
                                continue;
                            }
                            NoUpDataVO item = new NoUpDataVO {
                                id = int.Parse(str.Substring(str.LastIndexOf('_') + 1)),
                                upNumCur = int.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", str, "upNumCur")),
                                isSend = flag,
                                function = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", str, "function"),
                                sendData = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendGather.ini", str, "sendData")
                            };
                            list.Add(item);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // One bad section, such as one with a non-numeric upNumCur, ends the whole scan.
                // The list returned then holds only the records added before it.
                NoteOperation.WriteNote("异常", "问题说明：" + exception.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exception.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exception.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            return list;
        }

        /// <summary>
        /// Same scan as Get_SendStructDatas but keeps every record whatever its isSend value, and
        /// it reads NotSendedGather.ini.
        /// </summary>
        public static List<NoUpDataVO> Get_SendedStructDatas()
        {
            List<NoUpDataVO> list = new List<NoUpDataVO>();
            try
            {
                // There is no HaveIniFile call here. As in Get_SendStructDatas, a null section
                // list gives an empty result, and an exception partway through returns the records
                // read so far.
                string[] strArray = IniFileHelper.INIGetAllSectionNames(StaticHelper.SoftPath + "NotSendedGather.ini");
                if (strArray != null)
                {
                    foreach (string str in strArray)
                    {
                        if (!str.Contains("NoUpData_"))
                        {
                            continue;
                        }
                        NoUpDataVO item = new NoUpDataVO {
                            id = int.Parse(str.Substring(str.LastIndexOf('_') + 1)),
                            upNumCur = int.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendedGather.ini", str, "upNumCur")),
                            isSend = bool.Parse(IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendedGather.ini", str, "isSend")),
                            function = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendedGather.ini", str, "function"),
                            sendData = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "NotSendedGather.ini", str, "sendData")
                        };
                        list.Add(item);
                    }
                }
            }
            catch (Exception exception)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + exception.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exception.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exception.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            return list;
        }

        /// <summary>
        /// Creates or overwrites the record for noUpData.id by writing each key separately. isSend
        /// is stored through bool.ToString as True or False, which bool.Parse reads back.
        /// </summary>
        public static void Update_SendStructData(NoUpDataVO noUpData)
        {
            HaveIniFile();
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + noUpData.id.ToString(), "id", noUpData.id.ToString());
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + noUpData.id.ToString(), "upNumCur", noUpData.upNumCur.ToString());
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + noUpData.id.ToString(), "isSend", noUpData.isSend.ToString());
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + noUpData.id.ToString(), "function", noUpData.function);
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + noUpData.id.ToString(), "sendData", noUpData.sendData);
        }

        /// <summary>
        /// Removes the section from NotSendGather.ini, which HaveIniFile
        /// prepares and the readers use.
        /// </summary>
        public static void Delete_SendStructData(NoUpDataVO noUpData)
        {
            HaveIniFile();
            // The section name must be built exactly as Update_SendStructData builds it, or the
            // delete misses the record.
            IniFileHelper.INIDeleteSection(StaticHelper.SoftPath + "NotSendGather.ini", "NoUpData_" + noUpData.id.ToString());
        }

        /// <summary>
        /// Writes the same five keys into NotSendedGather.ini, where Get_SendedStructDatas reads
        /// them. This method does not call HaveIniFile, so that file never gets an IDManage
        /// counter.
        /// </summary>
        public static void Add_SendedStructData(NoUpDataVO noUpData)
        {
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendedGather.ini", "NoUpData_" + noUpData.id.ToString(), "id", noUpData.id.ToString());
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendedGather.ini", "NoUpData_" + noUpData.id.ToString(), "upNumCur", noUpData.upNumCur.ToString());
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendedGather.ini", "NoUpData_" + noUpData.id.ToString(), "isSend", noUpData.isSend.ToString());
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendedGather.ini", "NoUpData_" + noUpData.id.ToString(), "function", noUpData.function);
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + "NotSendedGather.ini", "NoUpData_" + noUpData.id.ToString(), "sendData", noUpData.sendData);
        }
    }
}
