/*
 * Starts the application. It sets up visual styles, loads settings, hooks process-wide exception
 * handlers and opens the websocket receiver. It then launches the GalnoDor companion process if
 * none is running and initializes the device SDK. Next it shows the login dialog and, unless that
 * is cancelled, runs the main form. A one-shot credentials file left on disk is read and deleted,
 * and its name and password are handed to the login form, whose third argument is true only when
 * started with "autoreboot". Errors inside the startup block are logged and uploaded; unhandled
 * exceptions end the process with exit code -1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Model;
using System.Threading;
using System.Reflection;

namespace CyriNex
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            //同步时间的时间地点
            StaticHelper.m_SynchronizationTime = BasicSetting.Get_SynchronizationTime();

            // ThrowException tells Windows Forms not to route UI-thread exceptions to the
            // ThreadException handler attached on the next line; they become unhandled and reach
            // CurrentDomain_UnhandledException instead. The mode has to be set before any window
            // is created, which holds because the forms are built later in Main.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            InCarMessageSetting.Get_InCars();
            OutCarMessageSetting.Get_OutCars();

            //运用websocket，打开服务器接收数据
            AllWebSocketFunctions.OpenReceiveData();

            //启动自动重启程序
            try
            {
                // A failure to check for or launch the companion process is only logged, so
                // startup goes on without it.
                RebootExeStart();
            }
            catch (Exception exp)
            {
                NoteOperation.WriteNote("异常", "启动自动重启程序：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
            }

            try
            {
                //01 设备SDK初始化
                NoteOperation.WriteNote("操作", "初始化设备SDK", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "初始化设备SDK:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                DeviceOperation.DeviceInit();

                //判断是否有自启动文件，如果有将上一次记录的登陆用户的用户名赋值到登陆页面
                string failureName = "";
                string failurePwd = "";
                // The file holds name and password on its first line separated by '$'. "user$pass"
                // yields both, while an empty file or a line with any other number of '$' parts
                // leaves both strings empty.
                if (File.Exists(StaticHelper.disconnectSaveDir + StaticHelper.disconnectSaveFile))
                {
                    using (StreamReader sr = new StreamReader(StaticHelper.disconnectSaveDir + StaticHelper.disconnectSaveFile))
                    {
                        string line = sr.ReadLine();
                        string[] parn = (line ?? "").Split('$');
                        if (parn.Length == 2)
                        {
                            failureName = parn[0];
                            failurePwd = parn[1];
                        }

                        sr.Close();
                        sr.Dispose();
                    }
                    // Deleting after reading makes the saved credentials apply to this start only.
                    File.Delete(StaticHelper.disconnectSaveDir + StaticHelper.disconnectSaveFile);
                }

                if (args == null || args.Length == 0)
                {
                    StaticHelper.m_FrmLogin = new FrmLogin(failureName, failurePwd,false);
                }
                else
                {
                    // Only an exact, case-sensitive first argument "autoreboot" (the same literal
                    // StartProcess passes) makes the login form's third argument true; any other
                    // argument behaves like none.
                    if ("autoreboot".Equals(args[0]))
                    {
                        StaticHelper.m_FrmLogin = new FrmLogin(failureName, failurePwd,true);
                    }
                    else
                    {
                        StaticHelper.m_FrmLogin = new FrmLogin(failureName, failurePwd,false);
                    }
                }

                NoteOperation.WriteNote("操作", "进入登录界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "进入登录界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Cancel ends Main without creating the main form; any other dialog result
                // continues.
                if (StaticHelper.m_FrmLogin.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                NoteOperation.WriteNote("操作", "进入主页", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "进入主页:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                StaticHelper.m_FrmMain = new FrmMain();
                // Application.Run blocks and pumps messages until the main form closes, which ends
                // the program.
                Application.Run(StaticHelper.m_FrmMain);//运行窗体  
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "进入主页：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("进入主页:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 执行自启动程序
        /// </summary>
        private static void RebootExeStart()
        {
            // GetProcessesByName matches the name without the .exe extension; if at least one
            // instance is found nothing is started.
            if(Process.GetProcessesByName("GalnoDor").ToList().Count > 0)
            {
            }
            else
            {
                string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "GalnoDor.exe";
                if (File.Exists(exePath)) StartProcess(exePath);
            }
        }

        private static void StartProcess(string path)
        {
            Process openProcess = new Process();
            openProcess.StartInfo.FileName = path;
            openProcess.StartInfo.Arguments = "autoreboot";
            // The working directory is the executable's folder, obtained by removing the file
            // name: "...\bin\GalnoDor.exe" becomes "...\bin\".
            openProcess.StartInfo.WorkingDirectory = path.Replace("GalnoDor.exe", "");
            openProcess.Start();
        }

        /// <summary>
        /// ExceptionObject.ToString includes type, message and stack trace; Environment.Exit then
        /// ends the process with code -1 right after logging.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            NoteOperation.WriteNote("异常", "问题说明：" + e.ExceptionObject.ToString(), MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
            Environment.Exit(-1);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            NoteOperation.WriteNote("异常", "问题说明：" + e.Exception.ToString(), MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
            Environment.Exit(-1);
        }
    }
}
