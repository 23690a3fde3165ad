/*
 * Invokes whatever handler is assigned to UpdateUIDelegate with the given object, logging and
 * uploading any exception instead of letting it reach the caller.
 */
using System;
using System.Reflection;

namespace CyriNex
{
    public class ConnectDeviceOperation
    {
        public delegate void UpdateUI(object obj);
        public UpdateUI UpdateUIDelegate;

        public void AsynchronousDelegate(object obj)
        {

            try
            {
                // With no handler assigned this call raises NullReferenceException, which the
                // catch below records like any handler failure.
                UpdateUIDelegate(obj);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);//发出异常通知
            } 
        }
    }
}
