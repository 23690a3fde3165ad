/*
 * Uploads data over the websocket without blocking the caller and retries what fails. SendData and
 * RefreshSendData each run their worker on a thread-pool thread through a delegate's BeginInvoke.
 * A failed first send is stored through IniNotSendManage as a pending entry with one attempt
 * counted. RemovedUpDataRefresh starts a once-a-minute Windows Forms timer whose handler reloads
 * the stored entries into lstNoUpData and resends each one. Success marks the entry done and
 * records it as sent; failure adds one to its attempt count. The timer ticks on the thread that
 * created it, so RemovedUpDataRefresh has to be called from a UI thread with a message loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using System.Reflection;

namespace CyriNex
{
    public class WebServiceSend
    {
        private delegate int SendDataDelegate(string conditon, string functionName);

        private delegate int RefreshSendDataDelegate(NoUpDataVO noUpData);

        /// <summary>
        /// Shared snapshot of the stored entries; each tick clears and refills it, so between ticks
        /// it holds only what the latest tick loaded.
        /// </summary>
        public static List<NoUpDataVO> lstNoUpData = new List<NoUpDataVO>();

        /// <summary>
        /// Created once by RemovedUpDataRefresh and reused, so repeated calls do not attach the
        /// Tick handler twice.
        /// </summary>
        private static Timer tmRemoved = null;

        /// <summary>
        /// 获取未发送的数据
        /// </summary>
        public static void GetAllNoUpData()
        {
            try
            {
                // Appends rather than replaces, which is why the tick handler clears the list
                // before calling this.
                lstNoUpData.AddRange(IniNotSendManage.Get_SendStructDatas());
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="conditon">发送值</param>
        /// <param name="functionName">请求方法名</param>
        public static void SendData(string conditon, string functionName)
        {
            try
            {
                SendDataDelegate send = new SendDataDelegate(SendDataMethod);
                // The call returns at once while SendDataMethod runs on a thread-pool thread; its
                // return value is not read here.
                IAsyncResult async = send.BeginInvoke(conditon, functionName, null, null);
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Declared with an object parameter but bound to a delegate taking a string, which
        /// reference-type parameter contravariance allows; ToString on that string returns it
        /// unchanged.
        /// </summary>
        private static int SendDataMethod(object sendData, string functionName)
        {
            try
            {
                //发送不成功时存入未发送数据文件，由定时器补发
                if (WebSocketSend.InfiniteSendTmp(new BaseSendJSon { funcId = functionName }, sendData.ToString()))
                {
                    return 1;
                }
                // A new entry gets a fresh id from the store, upNumCur 1 for the attempt just
                // made, and isSend true to mark it pending for the timer.
                IniNotSendManage.Update_SendStructData(new NoUpDataVO { id = IniNotSendManage.Get_ID(), upNumCur = 1, isSend = true, function = functionName, sendData = sendData.ToString() });
                return 0;
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            return 1;
        }

        /// <summary>
        /// 刷新发送数据
        /// </summary>
        /// <param name="noUpData"></param>
        public static void RefreshSendData(NoUpDataVO noUpData)
        {
            try
            {
                RefreshSendDataDelegate send = new RefreshSendDataDelegate(RefreshSendDataMethod);
                IAsyncResult async = send.BeginInvoke(noUpData, null, null);
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private static int RefreshSendDataMethod(NoUpDataVO noUpData)
        {
            try
            {
                //补发成功的不再发送并记入已发送文件，失败的记下发送次数
                if (WebSocketSend.InfiniteSendTmp(new BaseSendJSon { funcId = noUpData.function }, noUpData.sendData))
                {
                    // isSend is cleared before the update so the stored entry shows it is no
                    // longer pending, and only then is it appended to the sent records.
                    noUpData.isSend = false;
                    IniNotSendManage.Update_SendStructData(noUpData);
                    IniNotSendManage.Add_SendedStructData(noUpData);
                    return 1;
                }
                // Each failed retry adds one attempt: an entry created by SendDataMethod with
                // upNumCur 1 reads 2 after its first failed retry and 3 after the second.
                noUpData.upNumCur++;
                IniNotSendManage.Update_SendStructData(noUpData);
                return 0;
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            return 1;
        }

        /// <summary>
        /// 发送线程数据
        /// </summary>
        public static void RemovedUpDataRefresh()
        {
            try
            {
                //每分钟补发一次未发送的数据
                if (tmRemoved == null)
                {
                    tmRemoved = new Timer();
                    // Interval is in milliseconds: 60 × 1000 is one minute between retry passes.
                    tmRemoved.Interval = 60 * 1000;
                    tmRemoved.Tick += new EventHandler(tmRemoved_Tick);
                }
                tmRemoved.Start();
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private static void tmRemoved_Tick(object sender, EventArgs e)
        {
            try
            {
                lstNoUpData.Clear();
                GetAllNoUpData();
                foreach (NoUpDataVO noUpData in lstNoUpData)
                {
                    // RefreshSendData returns without waiting, so all resends of one tick run in
                    // parallel on pool threads.
                    RefreshSendData(noUpData);
                }
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

    }
}
