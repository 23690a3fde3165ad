/*
 * Sends pending list records to gate devices on worker threads. Start spreads the local gate
 * devices over up to 63 hashtable slots and starts one thread per non-empty slot. Each thread
 * loops: it queries DownLoadBLL for a device's unconfirmed records, sends an edit or delete
 * command through that device's IRecognise, and marks each accepted record with return_value 1.
 * The shared running flag keeps the loops alive; Stop clears it and joins the threads. Progress
 * and errors reach subscribers as localized strings through OnBroadCastObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Collections;
using Framework.Delegate;
using Framework.Language;
using Framework.Utility;

using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;


using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;
using ElsaFen.TC.IBIZ;

namespace ElsaFen.MC.BLL.DeviceMonitor
{
    /// <summary>
    /// 下载车牌
    /// <1> 异常日志由类自己完成
    /// <2> 这里启动相应的线程来实现下载
    /// </summary>
    public class DownloadCards
    {
        public event OneParamHandler<object> OnBroadCastObject;

        /// <summary>
        /// Each slot maps a device id to its park_device. A slot's index is also the index of its
        /// thread in threads and the parameter passed to downloadCards.
        /// </summary>
        public Hashtable[] htDevices = new Hashtable[63];
        private Thread[] threads = new Thread[63];
        private bool running = false;
        /// <summary>
        /// Serializes the GetByDeviceID query across worker threads that share ibizDownload.
        /// </summary>
        private Object threadObject = new object();
        DownLoadBLL ibizDownload = new DownLoadBLL();
        protected ResourcesManagement crm = Framework.Utility.fun.GetLanageResouse();
        private Hashtable downLoadErrCard = new Hashtable();

        /// <summary>
        /// 获取所有设备登录信息
        /// </summary>
        private void GetAllLocalDevice()
        {
            // Every device visited assigns a new table at slot i, but i only moves on after a gate
            // is added, so each filled slot holds one gate. Example: gate A, camera, gate B gives
            // A in slot 0, while slot 1 is reset by the camera and then refilled with B. After 63
            // gates, i wraps back to 0.
            int i = 0;
            foreach (park_device info in EnvironmentInfo.LocalDeviceInfoList)
            {
                htDevices[i] = new Hashtable();
                if (info.enumDevice_type == enumDeviceType.Gate)
                {
                    htDevices[i].Add(info.id, info);
                    i++;
                    if (i >= 63)
                        i = 0;
                }
            }
        }


        public void OnBoradCastObject(object o)
        {
            // The null check lets broadcasts run with no subscribers.
            if (OnBroadCastObject != null)
            {
                OnBroadCastObject(o);
            }
        }

        /// <summary>
        /// 启动车牌下发
        /// </summary>
        /// <returns></returns>
        public enumStartRemoteThreadType Start()
        {
            if (running)
                return enumStartRemoteThreadType.ALREADY_START;

            // Set before the device check; a NO_DEVICE return clears it again.
            running = true;

            GetAllLocalDevice();

            // This tests all local devices, not gates. If devices exist but none is a Gate, no
            // thread starts and SUCCESSFUL is still returned.
            if (EnvironmentInfo.LocalDeviceInfoList.Count == 0)
            {
                running = false;
                return enumStartRemoteThreadType.NO_DEVICE;
            }


            OnBoradCastObject(crm.GetString("StartDoenloadLicensePlant", ""));
            for (int i = 0; i < htDevices.Length; i++)
            {
                // Only slots holding a device get a thread; the slot index is passed as the thread
                // parameter.
                if (htDevices[i] != null && htDevices[i].Count > 0)
                {
                    threads[i] = new Thread(new ParameterizedThreadStart(downloadCards));
                    threads[i].Start(i);
                }
            }
            OnBoradCastObject(crm.GetString("StartDownloadLicenseOK", ""));
            return enumStartRemoteThreadType.SUCCESSFUL;
        }

        /// <summary>
        /// 停止下发车牌
        /// </summary>
        /// <returns></returns>
        public enumStartRemoteThreadType Stop()
        {
            if (!running)
                return enumStartRemoteThreadType.ALREADY_STOP;


            // Clearing the flag first lets each worker leave its loops. Join then waits until it
            // does, which can include finishing a command or a sleep of up to 3 s.
            running = false;

            OnBoradCastObject(crm.GetString("StopDownloadThread", ""));
            for (int i = 0; i < threads.Length; i++)
            {
                // Entries in threads remain after they finish, so threads already stopped are
                // skipped rather than joined.
                if (threads[i] != null && threads[i].ThreadState != ThreadState.Stopped)
                {
                    threads[i].Join();
                }
            }
            OnBoradCastObject(crm.GetString("StopDownloadThreadOK", ""));
            WriteException.PrintLog("Stop the download license plate thread OK!");
            return enumStartRemoteThreadType.SUCCESSFUL;
        }

        private void downloadCards(object Index)
        {
            int tempIndex = (int)Index;
            List<DownLoad> cardList = new List<DownLoad>();
            CResponse rs = new CResponse();
            while (running)
            {
                try
                {
                    // A device is looked up again on each pass, so records added while the thread
                    // runs are picked up on a later pass.
                    if (htDevices[tempIndex].Count > 0)
                    {
                        foreach (DictionaryEntry de in htDevices[tempIndex])
                        {
                            if (!running)
                            {
                                break;
                            }
                            park_device deviceInfo = (park_device)de.Value;
                            IRecognise ibiz = FactoryTC.CreateIRecognise(deviceInfo);
                            lock (threadObject)
                            {
                                cardList = ibizDownload.GetByDeviceID(deviceInfo.id);
                            }
                            // With nothing pending, waits 3 s before moving to the slot's next
                            // device, so empty polling does not spin.
                            if (cardList.Count == 0)
                            {
                                Thread.Sleep(3000);    //无车牌时
                                continue;
                            }
                            foreach (DownLoad item in cardList)
                            {
                                // return ends the whole worker thread, not just this device's
                                // records.
                                if (!running || item == null)
                                    return;

                                try
                                {
                                    // command_type 1 sends an edit of the list entry; any other
                                    // value sends a delete.
                                    if (item.command_type == 1)
                                    {
                                        rs = ibiz.Execute(new CRequest(enumCommandType.EDIT_BLACK_WHITE_LIST, deviceInfo, item));
                                    }
                                    else
                                    {
                                        rs = ibiz.Execute(new CRequest(enumCommandType.DELETE_BLACW_WHITE_LIST, deviceInfo, item));
                                    }
                                    // Only an accepted command gets return_value 1 and a
                                    // return_time. Rejected records stay at 0, are returned by the
                                    // next GetByDeviceID and sent again.
                                    if (rs.Result == enumResultType.SUCCESSFUL)
                                    {
                                        DownLoadBLL ibizDownload = new DownLoadBLL();
                                        item.return_value = 1;
                                        item.return_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                                        ibizDownload.Update(item);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one record is logged and the loop goes on to
                                    // the next record.
                                    WriteException.PrintLog("Download license plate" + item.device_id + "Error:" + ex.Message);
                                }
                            }
                            // A short pause between devices once a device's records have been
                            // sent.
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Broadcasts the error; the while loop then keeps polling as long as running
                    // is set.
                    OnBoradCastObject(crm.GetString("DownloadThreadException", "") + "\r\n" + crm.GetString("ExceptionInformation", "") + ex.Message);
                }
            }
        }
        /// <summary>
        /// Sends one record with the same edit-or-delete choice and success marking as the worker
        /// loop. On an exception it broadcasts the message and returns a new CResponse instead of
        /// throwing.
        /// </summary>
        private CResponse DownLoadSingleCard(DownLoad CardInfo,park_device DeviceInfo)
        {
            try
            {
                CResponse rs = new CResponse();
                //获取设备对应的识别器
                IRecognise ibiz = FactoryTC.CreateIRecognise(DeviceInfo);
                if (CardInfo.command_type == 1)
                {

                    rs = ibiz.Execute(new CRequest(enumCommandType.EDIT_BLACK_WHITE_LIST, DeviceInfo, CardInfo));
                }
                else
                {
                    rs = ibiz.Execute(new CRequest(enumCommandType.DELETE_BLACW_WHITE_LIST, DeviceInfo, CardInfo));
                }
          

                if (rs.Result == enumResultType.SUCCESSFUL)
                {
                    DownLoadBLL ibizDownload = new DownLoadBLL();
                    CardInfo.return_value = 1;
                    CardInfo.return_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                    ibizDownload.Update(CardInfo);
                }

                return rs;
            }
            catch (Exception ex)
            {
                OnBoradCastObject(crm.GetString("DownloadThreadException", "") + "\r\n" + crm.GetString("ExceptionInformation", "") + ex.Message);
            }
            return new CResponse();
        }
    }
}
