/*
 * Stores the server host and port in IWebSocket.ini in the program directory and turns them into
 * connection strings. HaveIniFile seeds both keys of the LinkWebSocket section when the file is
 * absent. Each getter also writes a default when its key reads back blank, then returns what the
 * file holds. Get_WebSocketAddress_Method combines host, port and the local IPv4 address, while
 * Get_WebServicesAddress_Method uses the host alone. Only HaveIniFile and DeleteIniFile catch
 * exceptions.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FilesHelper;
using Model;

namespace CyriNex
{
    public class WebSocketSetting
    {
        private static string IniFile = "IWebSocket.ini";
        //WebSocket连接地址
        private static string webSocketAddress_Method = "ws://{0}:{1}/?channelId={2}";
        //WebServices服务地址
        private static string WebServicesAddress_Method = "http://{0}/WebServices";

        /// <summary>
        /// これが初めての使用です。またはないINIファイルの存在。
        /// </summary>
        public static void HaveIniFile()
        {
            try
            {
                // Both keys are written only for a missing file. An existing file with either key
                // blank relies on the getters to fill it.
                if (!File.Exists(StaticHelper.SoftPath + IniFile))
                {
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress", "127.0.0.1");
                    IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "interface", "7397");
                }
            }
            catch (Exception error)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + error.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, error.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + error.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// WebSocket服务地址
        /// </summary>
        /// <returns>返回String类型的webAddress值</returns>
        public static string Get_webAddress()
        {
            HaveIniFile();

            string Ret = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress");

            if ("".Equals(Ret))
            {
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress", "127.0.0.1");
            }

            // Reads again after the possible default write, so the caller gets what the file now
            // holds.
            return IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress");//取得值 127.0.0.1
        }

        /// <summary>
        /// WebSocket服务地址
        /// </summary>
        /// <param name="Value">写入String类型的webAddress值</param>
        public static void Set_webAddress(string Value)
        {
            HaveIniFile();

            // The value is written without any format check and is used unchanged by both address
            // builders.
            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress", Value);
        }

        /// <summary>
        /// WebSocket连接地址
        /// </summary>
        /// <returns>返回String类型的webSocketAddress值</returns>
        public static string Get_WebSocketAddress_Method()
        {
            string Ret = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress");

            if ("".Equals(Ret))
            {
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress", "127.0.0.1");
            }

            // The placeholders take the host, the port and the client's local IPv4 address, the
            // last as the channelId query value. The blank-host repair runs again inside
            // Get_webAddress, which also calls HaveIniFile.
            return String.Format(webSocketAddress_Method, Get_webAddress(), Get_webInterface(), LocalMessageHelper.GetClientLocalIPv4Address());//取得值 webSocketAddress_Method
        }

        /// <summary>
        /// WebServices服务地址
        /// </summary>
        /// <returns>WebServices服务地址</returns>
        public static string Get_WebServicesAddress_Method()
        {
            string Ret = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress");

            if ("".Equals(Ret))
            {
                // This writes a different default host from the one HaveIniFile and Get_webAddress
                // write, so the value a blank key gets depends on which getter reads it first.
                // There is no HaveIniFile call here.
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress", "192.168.1.1");
            }

            return String.Format(WebServicesAddress_Method, IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "webAddress"));
        }

        /// <summary>
        /// WebSocket连接端口
        /// </summary>
        /// <returns>返回String类型的interface值</returns>
        public static string Get_webInterface()
        {
            HaveIniFile();

            string Ret = IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "interface");

            if ("".Equals(Ret))
            {
                IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "interface", "7397");
            }

            // The port is returned as text, and nothing checks that it is numeric.
            return IniFileHelper.IniReadValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "interface");//取得值 7397
        }

        /// <summary>
        /// WebSocket连接端口
        /// </summary>
        /// <param name="Value">写入String类型的interface值</param>
        public static void Set_webInterface(string Value)
        {
            HaveIniFile();

            IniFileHelper.IniWriteValue(StaticHelper.SoftPath + IniFile, "LinkWebSocket", "interface", Value);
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
                // Failures return false without logging. After a successful delete, the next
                // HaveIniFile call recreates both defaults.
                return false;
            }
        }
    }
}
