/*
 * Runs a background cleanup loop that deletes aged records through the shared data-access object,
 * but only on a machine whose own IP list contains the configured archive server IP. Callers get
 * the single instance from GetInstance, call Start to launch a thread running ClearDeviceRecord,
 * and call Stop to clear the running flag that the loop checks. Outside the 10:00–10:00:59 window
 * the loop only sleeps; inside it, four clear operations each take a cutoff date from their own
 * retention setting and write a success or failure event log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using Framework.Delegate;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.BLL.DataManage
{
    public class DataArchive
    {
        private static DataArchive _instance = null;
        /// <summary>
        /// Lock object that serializes the null check and creation in GetInstance, so concurrent
        /// first callers get the same instance.
        /// </summary>
        private static object o = new object();
       
        
        /// <summary>
        /// Static, so every instance and thread shares the one data-access object, created when the
        /// type is initialized.
        /// </summary>
        private static IDataManage idal = FactoryTC.CreateDataProcess();

        public event BindModelHandler<string> OnSetMessage;

        public event BindModelHandler<string> OnSetErrorMessage;

        private DataArchive()
        {
 
        }

        public static DataArchive GetInstance()
        {
            lock (o)
            {
                if (_instance == null)
                    _instance = new DataArchive();
            }

            return _instance;
        }
        /// <summary>
        /// Shared between the caller of Stop and the worker thread; the loop reads it before each
        /// pass and before each sleep.
        /// </summary>
        private bool running = true;

        /// <summary>
        /// Each call starts a new thread, so calling Start twice without Stop runs two loops driven
        /// by the same running flag.
        /// </summary>
        public void Start()
        {
            running = true;
            WriteException.PrintLog("Begin DataProcess......");
            System.Threading.Thread thread = new Thread(new ThreadStart(ClearDeviceRecord));
            thread.Start();
 
        }

        public void Stop()
        {
            // The worker does not stop at once: it finishes its current cleanup or sleep, so it
            // can take up to about 20 seconds to exit.
            running = false;
            WriteException.PrintLog("End DataProcess......");
        }

        /// <summary>
        /// 清理设备记录
        /// </summary>
        private void ClearDeviceRecord()
        {

            // Never reset, so the "time is not allow" message is logged once per thread, not once
            // per idle period.
            bool isPrintStopSleep = true;

            while (running)
            {
 
                // Checked on every pass; if the configured IP is not local, the thread ends and
                // the loop stays stopped until Start is called again.
                if (!JudgeIsLocalIP(EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo.DataArchiveServerIP))
                {

                    WriteException.PrintLog("the Archive ServerIP beyond local IP List......");
                    return;
                }


                // Only the first minute of hour 10 passes this test. Because a full pass ends with
                // a 5-second sleep, the cleanup can run several times within that minute.
                if (!(DateTime.Now.Hour == 10 && DateTime.Now.Minute < 1))
                {
                    if (!running) return;
                    Thread.Sleep(20000);

                    if (isPrintStopSleep)
                    {
                        WriteException.PrintLog("the Archive Time is not allow......");
                        isPrintStopSleep = false;
                    }
                    continue;
                }


                bool result = false;
                // The cutoff is midnight today minus the retention days. For example, a setting of
                // 30 gives midnight 30 days before today.
                result = idal.ClearOffineRecord(DateTime.Now.Date.AddDays(-EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo.OffineRecordSaveDays));
                if (result)
                {
                    EventLogBLL.CreateLog("deviceRecord", "清理", string.Format("系统自动清理脱机原始记录 {0}", DateTime.Now));

                }
                else
                {
                    EventLogBLL.CreateLog("deviceRecord", "清理", string.Format("系统自动清理脱机原始记录失败 {0}", DateTime.Now));
                }


 

                


                // Each clear call runs whether or not the one before it succeeded; result is
                // overwritten each time.
                result = idal.ClearRecordIn(DateTime.Now.Date.AddDays(-EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo.RecordInSaveDays));

                if (result)
                {
                    EventLogBLL.CreateLog("recordin", "清理", string.Format("系统自动清理场内记录 {0}", DateTime.Now));

                }
                else
                {
                    EventLogBLL.CreateLog("recordin", "清理", string.Format("系统自动清理场内记录失败 {0}", DateTime.Now));
                }


               
                result = idal.ClearEventLog(DateTime.Now.Date.AddDays(-EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo.EventLogSaveDays));

                if (result)
                {
                    EventLogBLL.CreateLog("EventLog", "清理", string.Format("系统自动清理日志 {0}", DateTime.Now));

                }
                else
                {
                    EventLogBLL.CreateLog("EventLog", "清理", string.Format("系统自动清理日志失败 {0}", DateTime.Now));
                }


                result = idal.ClearRecordArchive(DateTime.Now.Date.AddDays(-EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo.RecordArchiveSaveDays));

                if (result)
                {
                    EventLogBLL.CreateLog("ArchiveRecord", "清理", string.Format("系统自动清理出入记录归档表 {0}", DateTime.Now));

                }
                else
                {
                    EventLogBLL.CreateLog("ArchiveRecord", "清理", string.Format("系统自动清理出入记录归档表失败 {0}", DateTime.Now));
                }



                if (!running) return;
                Thread.Sleep(5000);
                WriteException.Debug("ClearDeviceRecord");
            }
        }
        /// <summary>
        /// 归档记录
        /// </summary>
        private void ArchiveRecord()
        {

           // Same cutoff rule as the clear calls, using RecordOutSaveDays.
           bool result = idal.RecordArchive(DateTime.Now.Date.AddDays(-EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo.RecordOutSaveDays));
        }

        /// <summary>
        /// 验证当前计算机是否可以归档
        /// </summary>
        private bool JudgeIsLocalIP(string ServerIP)
        {

            // Stays false when the address list is null or empty, or when GetIPAddress throws, so
            // any lookup failure counts as "not local".
            bool isLocalIP = false;
            try
            {
                IList<string> serverIps = EnvironmentInfo.GetIPAddress();
                if (serverIps != null && serverIps.Count > 0)
                {

                    // Exact, case-sensitive string match, so the configured IP must be written
                    // exactly as GetIPAddress returns it.
                    if (serverIps.Where(K => K == ServerIP).Count() > 0)
                    {
                        isLocalIP = true;
                    }
                }
            }
            catch (Exception ex)
            { }

            return isLocalIP;
        }
    }
}
