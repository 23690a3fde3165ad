/*
 * Keeps one int state value in a static field, so every instance reads and writes the same value.
 * The setter raises a private event when the value changes, and does so before storing the new
 * value. The constructor subscribes an empty handler, so the event is never null after
 * construction. Handler exceptions are logged and uploaded, then swallowed, so the new value is
 * still stored.
 */
using System;

namespace CyriNex
{
    public class DoEvent
    {
        private delegate void MyStateChanged(object sender, EventArgs e);
        private event MyStateChanged OnMyStateChanged;
        private void DoEvent_BeforeStateChanged(object sender, EventArgs e) { }
        /// <summary>
        /// Starts at -1, so the first assignment of any other value raises the event.
        /// </summary>
        private static int currentState = -1;
        public int MyState
        {
            get
            {
                return currentState;
            }

            set
            {
                // The event fires while currentState still holds the old value, so a handler
                // reading MyState sees the value before the change.
                if (!(value == currentState))
                { WhenMyStateChange(); }
                currentState = value;
            }
        }

        private void WhenMyStateChange()
        {
            try
            {
                if (OnMyStateChanged != null)
                {
                    OnMyStateChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the local note log and uploaded through
                // AllWebSocketFunctions, then dropped, so the assignment after this call still
                // runs.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" +
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message),
                    System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        public DoEvent()
        {
            this.OnMyStateChanged += new MyStateChanged(DoEvent_BeforeStateChanged);
        }
    }
}
