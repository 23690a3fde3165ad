/*
 * Keeps remembered login accounts in an INI file under StaticHelper.SoftPath, with one section per
 * account holding Name, Password and LoginTime keys. Get_LoginUsers makes sure the file exists,
 * then builds a ManagerVO for each section. Set_LoginUser reads that same list, finds an account
 * by name, and either rewrites its section or adds a new one. DeleteIniFile removes the whole
 * file. Errors are logged locally and uploaded over the websocket, except in DeleteIniFile, which
 * only reports them as false.
 */
using FilesHelper;
using Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace CyriNex
{
    /// <summary>
    /// 本地登录用户管理
    /// </summary>
    public class LoginUsersSetting
    {

        /// <summary>
        /// Joined to StaticHelper.SoftPath with no separator, so SoftPath must end with one for the
        /// file to land inside that folder.
        /// </summary>
        private static string IniFile = "ILoginUsersSetting.ini";

        /// <summary>
        /// 查看是否存在Ini文件
        /// </summary>
        private static void HaveIniFile()
        {
            try
            {
                if (!File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    // File.Create returns an open stream, and disposing it releases the handle so
                    // the INI reads and writes that follow can open the file.
                    File.Create(StaticHelper.SoftPath + IniFile).Dispose();
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed here, so Get_LoginUsers carries on and reads the file
                // even if creating it failed.
                NoteOperation.WriteNote("异常", "问题说明：" + e.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, e.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + e.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 获取已登录的用户
        /// </summary>
        /// <returns></returns>
        public static List<ManagerVO> Get_LoginUsers()
        {
            List<ManagerVO> loginusers = new List<ManagerVO>();
            try
            {
                HaveIniFile();
                // Each section name is one stored account. The null check turns a missing result
                // into an empty list.
                string[] loginusersNames = IniFileHelper.INIGetAllSectionNames(StaticHelper.SoftPath + IniFile);
                if (loginusersNames != null)
                {
                    foreach (string item in loginusersNames)
                    {
                        ManagerVO manager = new ManagerVO();
                        manager.m_Session = item;
                        manager.m_Name = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, item, "Name");
                        manager.m_Password = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, item, "Password");
                        // Convert.ToDateTime throws on text it cannot parse. The catch below then
                        // returns only the accounts added before the bad section.
                        manager.m_WorkMessage.m_LoginTime = Convert.ToDateTime(IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, item, "LoginTime"));
                        loginusers.Add(manager);
                    }
                }

            }
            catch (Exception e)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + e.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, e.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + e.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            // On failure this is the partly filled list, or an empty one.
            return loginusers;
        }

        /// <summary>
        /// 存储账户信息
        /// </summary>
        /// <param name="loginUser"></param>
        public static void Set_LoginUser(ManagerVO loginUser, bool isWritePass)
        {
            try
            {
                // Reusing the reader also creates the INI file if it is missing, before anything
                // is written.
                List<ManagerVO> loginUsers = Get_LoginUsers();
                ManagerVO manager = null;
                foreach (ManagerVO item in loginUsers)
                {
                    // String.Equals is ordinal and case-sensitive, and the first matching section
                    // wins.
                    if (item.m_Name.Equals(loginUser.m_Name))
                    {
                        manager = item;
                        break;
                    }
                }
                if (manager == null)//不存在该用户
                {
                    // A new section name is "LoginUser" plus 17 digits, running from the year down
                    // to the millisecond of the login time.
                    string session = "LoginUser" + loginUser.m_WorkMessage.m_LoginTime.ToString("yyyyMMddHHmmssfff");
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, session, "Name", loginUser.m_Name);
                    // When isWritePass is false, an empty string is stored, which replaces any
                    // password saved earlier.
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, session, "Password", isWritePass ? loginUser.m_Password : "");
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, session, "LoginTime", loginUser.m_WorkMessage.m_LoginTime.ToString("yyyy-MM-dd HH:mm:ss"));
                   
                }
                else
                {
                    // An existing account keeps its original section name. Only its three values
                    // are overwritten.
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, manager.m_Session, "Name", loginUser.m_Name);
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, manager.m_Session, "Password", isWritePass ? loginUser.m_Password : "");
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, manager.m_Session, "LoginTime", loginUser.m_WorkMessage.m_LoginTime.ToString("yyyy-MM-dd HH:mm:ss"));
                   
                }
            }
            catch (Exception e)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + e.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, e.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + e.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 清空登录账户
        /// </summary>
        /// <returns></returns>
        public static bool DeleteIniFile()
        {
            try
            {
                if (File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    File.Delete(StaticHelper.SoftPath + IniFile);
                }
                // Returns true also when there was no file to delete.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
