/*
 * Sends JSON messages over one shared static WebSocket connection and hands each received message
 * to a background thread for processing. Outgoing objects are serialized, their
 * underscore-prefixed key names are rewritten, and the text goes through InfiniteSend or
 * InfiniteSendTmp. Both call Init_Line to create, replace or reconnect the socket before sending.
 * Each send and each parsed reception is logged to a timestamped .data file under the program
 * path. When InfiniteSend runs out of retries, the payload goes to an error folder and is passed
 * to WebServiceSend.SendData. All callers share the socket field, and only the send inside
 * InfiniteSend runs under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebSocketSharp;
using System.Reflection;
using Model;
using FilesHelper;
using System.IO;

namespace CyriNex
{
    /// <summary>
    /// WebSocket发送类
    /// </summary>
    public class WebSocketSend
    {
        /// <summary>
        /// WebSocket数据变量
        /// </summary>
        private static WebSocket websocket = null;
        /// <summary>
        /// Folder under StaticHelper.SoftPath; the logging methods append the Sends and Receive
        /// subfolders to it.
        /// </summary>
        private static String dirPath = "UploadDataFiles";
        //发送失败的文件保存位置
        private static String dirErrPath = "服务器无法接收的数据";
        /// <summary>
        /// Retry limit for InfiniteSend: it gives up once its incremented counter exceeds this
        /// value, so a call started with 0 makes at most 11 attempts.
        /// </summary>
        private static int SendNum = 10;

        /// <summary>
        /// 发送对象函数
        /// </summary>
        /// <param name="obj"></param>
        public static void SendMessage(Object obj)
        {
            try
            {
                // The cast throws for any object that is not a BaseSendJSon; that exception is
                // caught below, logged and reported, and nothing is sent.
                BaseSendJSon sendD = (BaseSendJSon)obj;
                String SendString =JsonHelper.SerializeObject(obj);
                // Plain substring replacement, so every occurrence of _params is rewritten; the
                // next line only rewrites _event and _operator where they appear inside quotes.
                SendString = SendString.Replace("_params", "params");
                SendString = SendString.Replace("\"_event\"","\"event\"").Replace("\"_operator\"","\"operator\"");
                //开启链接
                InfiniteSend(sendD, SendString,0);
            }
            catch (Exception ex)
            {
                // A failure is written to the local note log and also reported through
                // AllWebSocketFunctions; every catch block in this class except Init_Line's uses
                // the same pair of calls.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message ), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 发送对象函数
        /// </summary>
        /// <param name="obj"></param>
        public static Boolean SendMessageTmp(Object obj)
        {
            try
            {
                // Same serialization as SendMessage, but it makes a single attempt through
                // InfiniteSendTmp and returns whether the text was sent, with no retry and no
                // fallback to WebServiceSend.
                BaseSendJSon sendD = (BaseSendJSon)obj;
                String SendString = JsonHelper.SerializeObject(obj);
                SendString = SendString.Replace("_params", "params");
                SendString = SendString.Replace("\"_event\"", "\"event\"").Replace("\"_operator\"", "\"operator\"");
                //开启链接
               return InfiniteSendTmp(sendD, SendString);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),MethodBase.GetCurrentMethod().DeclaringType.Name);
                // false here covers a failed cast or serialization and any exception thrown during
                // the attempt.
                return false;
            }
        }
        /// <summary>
        /// 将名称中不能用于文件名的字符替换为下划线
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        private static String ToFileNamePart(String name)
        {
            // A null name is returned unchanged; callers concatenate it into a path, where it adds
            // nothing.
            if (name == null)
            {
                return name;
            }
            char[] invalid = Path.GetInvalidFileNameChars();
            // Each character in the platform's invalid file-name set becomes an underscore, so a
            // funcId of x/y gives x_y; all other characters, and the length, are kept.
            return new String(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        private static Boolean Init_Line()
        {
            // Creates the socket on first use, recreates it when the configured host no longer
            // matches the socket's host, and otherwise reconnects it if it is not alive; Connect
            // runs synchronously on the caller's thread.
            try
            {
                //获取链接 的网址
                String tmpWebUrl = WebSocketSetting.Get_WebSocketAddress_Method();
                //如果没初始化或者等于空
                if (websocket == null)
                {
                    //初始化websock
                    websocket = new WebSocket(tmpWebUrl);
                    //数据接收触发事件 
                    websocket.OnClose += new EventHandler<CloseEventArgs>(websocket_Closed);
                    // Handlers are attached to each new instance, so closes and messages from that
                    // connection reach this class.
                    websocket.OnMessage += new EventHandler<MessageEventArgs>(websocket_MessageReceived);//数据交互
                    //连接
                    websocket.Connect();
                    websocket.OnOpen += websocket_OnOpen;

                    // With EmitOnPing set, websocket-sharp also raises OnMessage for ping frames,
                    // so websocket_MessageReceived can be called for them too.
                    websocket.EmitOnPing = true;
                    websocket.Compression = CompressionMethod.Deflate;
                }
                else
                {
                    //检测webAddress地址是否跟现在网址是一样的
                    if (!WebSocketSetting.Get_webAddress().Equals(websocket.Url.Host))
                    {
                        //关闭
                        websocket.Close();
                        // Reached when WebSocketSetting.Get_webAddress() no longer equals the
                        // current URL's host; the old instance is discarded and the new one gets
                        // fresh handlers and a fresh connection to tmpWebUrl.
                        websocket = null;
                        //重新初始化websock
                        websocket = new WebSocket(tmpWebUrl);
                        //数据接收触发事件 
                        websocket.OnClose += new EventHandler<CloseEventArgs>(websocket_Closed);
                        websocket.OnMessage += new EventHandler<MessageEventArgs>(websocket_MessageReceived);//数据交互
                        //连接
                        websocket.Connect();
                        websocket.OnOpen += websocket_OnOpen;

                        websocket.EmitOnPing = true;
                        websocket.Compression = CompressionMethod.Deflate;
                    }
                    //断线后重新连接
                    if (!websocket.IsAlive)
                    {
                        // Reconnects the existing instance, keeping its handlers, when the host
                        // still matches but the connection has dropped.
                        websocket.Connect();
                    }
                }
                // Returns true whether or not the connection came up, so callers must still check
                // IsAlive before sending.
                return true;
            }
            catch (Exception)
            {
                // Exceptions from the URL lookup, construction or Connect are swallowed without
                // logging, and true is still returned.
                return true;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <returns></returns>
        public static Boolean webSocket_Close()
        {
            // Closing and nulling the field makes the next Init_Line build a brand-new socket from
            // the current address.
            try
            {
                //如果不为空
                if (websocket != null)
                {
                    //关闭
                    websocket.Close();
                    websocket = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                //将异常记录
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // false only when Close throws; the field then still holds the old socket, because
                // the null assignment was skipped.
                return false;
            }
        }

        /// <summary>
        /// 重连的链接事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void websocket_OnOpen(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 链接关闭后的触发事件 websocket_Closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void websocket_Closed(object sender, EventArgs e)
        {
            // The handler does nothing on close; reconnection happens in Init_Line the next time a
            // send is attempted.
            try
            {
                //如果websocket不为空
                if (websocket != null)
                {
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// " websocket_MessageReceived
        /// 接收到消息后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void websocket_MessageReceived(object sender, MessageEventArgs e)
        {

            try
            {
                //如果data不为空
                if (e.Data != "")
                {
                    // Each non-empty message is processed on its own background thread, so
                    // parsing, file writing and DisposeResData do not hold up the socket's event
                    // thread.
                    String data = e.Data;

                    //启动线程处理接收到的数据
                    System.Threading.Thread thread = new System.Threading.Thread(ManageMethods);
                    // Background threads do not keep the process alive, so processing still
                    // running at shutdown is abandoned.
                    thread.IsBackground = true;
                    // The thread and the data travel together as a two-element list; ManageMethods
                    // reads them at index 0 and 1, so the order of these Adds matters.
                    List<Object> CDList = new List<Object>();
                    CDList.Add(thread);
                    CDList.Add(data);
                    thread.Start(CDList);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="ob">线程与data数据</param>
        static void ManageMethods(Object ob)
        {
            try
            {
                // Expects exactly the list built in websocket_MessageReceived; any other argument
                // fails here and is logged.
                List<Object> list = (ob as List<Object>);
                System.Threading.Thread thread = (System.Threading.Thread)list[0];
                // Only the local reference is cleared; the running thread is unaffected.
                thread = null;
                String data = list[1].ToString();
                BaseReceiveJSon outJSon = JsonHelper.DeserializeJsonToObject<BaseReceiveJSon>(data);
                // If deserialization yields null, no receive file is written, but DisposeResData
                // is still called with null.
                if (outJSon != null)
                {
                    // The file is named after the received funcId and holds the raw text, not the
                    // parsed object.
                    createReceiveDataFile(outJSon.funcId, data);
                }
                //处理接收到json数据
                AllWebSocketFunctions.DisposeResData(outJSon);
                
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// sendMessage数据
        /// </summary>
        /// <param name="SendString">发送String数据</param>
        public static void SendMessageTest(String SendString)
        {
            try
            {
                // Sends only while connected and never connects itself; if no socket has been
                // created yet, reading IsAlive throws and the exception is logged below; no send
                // file is written here.
                if (websocket.IsAlive==true)
                {
                    websocket.Send(SendString);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 不断链接操作
        /// </summary>
        /// <param name="sendData">发送数据</param>
        /// <param name="SendString">发送String数据</param>
        /// <param name="forID">计次</param>
        public static void InfiniteSend(BaseSendJSon sendData, String SendString, int forID)
        {
            // forID counts attempts: the first caller passes 0, it becomes 1 here, and each
            // recursive call adds one.
            forID++;
            //初始链接 并 检测
            if (!Init_Line())
            {
                System.Threading.Thread.Sleep(100);
                if (forID > SendNum)
                {
                    NoteOperation.WriteNote("异常", "发送数据失败：" + SendString, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                           MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                    return;
                }
                InfiniteSend(sendData, SendString, forID);
            }
            else
            {
                // An open connection is written to at once; otherwise the method sleeps 100 ms and
                // recurses, and Init_Line on the next pass tries to reconnect.
                if (websocket.IsAlive)
                {
                    // The lock serializes the send and its log write among callers of this method;
                    // InfiniteSendTmp and SendMessageTest send without it.
                    lock (websocket)
                    {
                        websocket.Send(SendString);
                        // The URL is read after Send, so the log records the address the data went
                        // to.
                        String url = websocket.Url.AbsoluteUri;
                        //添加执行发送文件
                        createSendDataFile(sendData.funcId, SendString, url);
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                    // Trace: starting from 0, calls 1 to 10 sleep and retry; on call 11, forID is
                    // 11 > 10, so after at least 1.1 s of sleeping the payload is written to the
                    // error folder and handed to WebServiceSend.
                    if (forID > SendNum)
                    {
                        String url = websocket.Url.AbsoluteUri;
                        createSendDataErrFile(sendData.funcId, SendString, url, forID);
                        //交给未发送数据管理，服务器恢复后补发
                        WebServiceSend.SendData(SendString, sendData.funcId);
                        return;
                    }
                    // Recursion depth is bounded by SendNum + 1 calls.
                    InfiniteSend(sendData, SendString, forID);
                }
            }
        }

        /// <summary>
        /// 不断链接操作
        /// </summary>
        /// <param name="sendData">发送数据</param>
        /// <param name="SendString">发送String数据</param>
        public static Boolean InfiniteSendTmp(BaseSendJSon sendData, String SendString)
        {
           
            //初始链接 并 检测
            if (!Init_Line())
            {
                return false;
            }
            else
            {
                // One attempt only: if the connection is not alive, false is returned at once,
                // with no sleep, retry, error file or fallback.
                if (websocket.IsAlive)
                {
                    websocket.Send(SendString);
                    String url = websocket.Url.AbsoluteUri;
                    //添加执行发送文件
                    createSendDataFile(sendData.funcId, SendString, url);
                    // true means Send returned without throwing and the send was logged.
                    return true;
                }
                else
                {
                    return false;
                }
                }
            }
        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="jsonData">创建数据</param>
        public static void createSendDataFile(String fileName, String jsonData, String uri)
        {
            try
            {
                // Gives SoftPath + UploadDataFiles\Sends; SoftPath is concatenated directly, so it
                // must already end with a separator.
                string dirFile = StaticHelper.SoftPath + dirPath + "\\Sends";
                if (!Directory.Exists(dirFile))
                {
                    Directory.CreateDirectory(dirFile);
                }
                // The name is the local time to the millisecond followed directly by the sanitized
                // funcId, e.g. funcId x/y gives a name ending in _fffx_y.data, with no separator
                // between the time and the id.
                dirFile = dirFile + "\\" + DateTime.Now.ToString("yyyy_MM_dd HH_mm_ss_fff") + ToFileNamePart(fileName) + ".data";
                //存储位置关联的文件
                FileStream fs = null;
                //如果存在文件
                if (File.Exists(dirFile))
                {
                    fs = new FileStream(dirFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    //初始化
                    fs = new FileStream(dirFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                //链接流内容
                StreamWriter sw = new StreamWriter(fs);
                // Each entry is two lines: the socket URL, then the JSON sent.
                sw.WriteLine("发送地址：" + uri);
                sw.WriteLine("发送数据：" + jsonData);
                // Closing the writer flushes it and also closes fs, so the later fs calls repeat a
                // close that has already happened.
                sw.Close();
                sw.Dispose();
                sw = null;
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="jsonData">创建数据</param>
        public static void createSendDataErrFile(String fileName, String jsonData, String uri, int time)
        {
            try
            {
                // Error files go to a separate folder directly under SoftPath, not under
                // UploadDataFiles.
                string dirFile = StaticHelper.SoftPath + dirErrPath;
                if (!Directory.Exists(dirFile))
                {
                    Directory.CreateDirectory(dirFile);
                }
                // Uses StaticHelper.getCurTime instead of DateTime.Now, stops at whole seconds and
                // ends with a space before the funcId, so repeated failures for one funcId within
                // the same second append to one file.
                dirFile = dirFile + "\\" + StaticHelper.getCurTime().ToString("yyyy_MM_dd HH_mm_ss ") + ToFileNamePart(fileName) + ".data";
                //存储位置关联的文件
                FileStream fs = null;
                //如果存在文件
                if (File.Exists(dirFile))
                {
                    fs = new FileStream(dirFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    //初始化
                    fs = new FileStream(dirFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                //链接流内容
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine("发送地址：" + uri);
                // Records the attempt count passed in, which is SendNum + 1 when called from
                // InfiniteSend.
                sw.WriteLine("发送次数：" + time);
                sw.WriteLine("发送数据：" + jsonData);
                sw.Close();
                sw.Dispose();
                sw = null;
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                            MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="jsonData">创建数据</param>
        public static void createReceiveDataFile(String fileName, String jsonData)
        {
            try
            {
                // Received messages are logged under UploadDataFiles\Receive with the same naming
                // rule as sent ones.
                string dirFile = StaticHelper.SoftPath + dirPath + "\\Receive";
                if (!Directory.Exists(dirFile))
                {
                    Directory.CreateDirectory(dirFile);
                }
                dirFile = dirFile + "\\" + DateTime.Now.ToString("yyyy_MM_dd HH_mm_ss_fff") + ToFileNamePart(fileName) + ".data";
                //存储位置关联的文件
                FileStream fs = null;
                //如果存在文件
                if (File.Exists(dirFile))
                {
                    fs = new FileStream(dirFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    //初始化
                    fs = new FileStream(dirFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                //链接流内容
                StreamWriter sw = new StreamWriter(fs);
                // A single line holds the raw JSON as received.
                sw.WriteLine("接收数据：" + jsonData);
                sw.Close();
                sw.Dispose();
                sw = null;
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name,
                                           MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //上报异常
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:"+MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
