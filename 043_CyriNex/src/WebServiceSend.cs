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

        public static List<NoUpDataVO> lstNoUpData = new List<NoUpDataVO>();

        private static Timer tmRemoved = null;

        /// <summary>
        /// 获取未发送的数据
        /// </summary>
        public static void GetAllNoUpData()
        {
            try
            {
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
                IAsyncResult async = send.BeginInvoke(conditon, null, null, null);
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private static int SendDataMethod(object sendData, string functionName)
        {
            try
            {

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
                
            }
            catch (Exception exp)
            {                
                NoteOperation.WriteNote("异常", "问题说明：" + exp.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, exp.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + exp.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

    }
}
