/*
 * Sets the Windows local clock, either from a given DateTime or from a time text fetched from a
 * URL. SetServerTime downloads the response and parses it into a DateTime, then hands it to
 * SetDate. SetDate copies each component into a SYSTEMTIME and calls kernel32 SetLocalTime.
 * Exceptions in either method are written with NoteOperation.WriteNote and passed to
 * AllWebSocketFunctions.ExceNoteUpLoad_JSon.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;

namespace CyriNex
{
    public class TimeIsochronousOperation
    {
        //定义win32 api
        [DllImport("kernel32.dll")]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        //定义结构体
        private struct SYSTEMTIME
        {
            /// <summary>
            /// Field order and the short type must match the Win32 SYSTEMTIME layout, because the
            /// struct is marshalled by reference with default sequential layout.
            /// </summary>
            public short year;
            public short month;
            public short dayOfWeek;
            public short day;
            public short hour;
            public short minute;
            public short second;
            public short milliseconds;
        }

        /// <summary>
        /// 设置日期和时间
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>成功返回true,或者返回false</returns>
        public static bool SetDate(DateTime dt)
        {
            try
            {
                SYSTEMTIME st;
                st.year = (short)dt.Year;
                st.month = (short)dt.Month;
                // DayOfWeek counts Sunday as 0, as SYSTEMTIME does, so the cast maps directly.
                st.dayOfWeek = (short)dt.DayOfWeek;
                st.day = (short)dt.Day;
                st.hour = (short)dt.Hour;
                st.minute = (short)dt.Minute;
                st.second = (short)dt.Second;
                st.milliseconds = (short)dt.Millisecond;
                // Returns false rather than throwing when Windows refuses the change, for example
                // when the process lacks the system-time privilege.
                bool rt = SetLocalTime(ref st);
                return rt;
            }
            catch (System.Exception exc)
            {
                
                NoteOperation.WriteNote("异常", "问题说明：" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 
                return false;
            }

        }

        /// <summary>
        /// 从时间服务器获取并设置日期和时间
        /// </summary>
        /// <param name="address"></param>
        /// <returns>成功返回true,或者返回false</returns>
        public static bool SetServerTime(string address)
        {
            bool rt = false;
            DateTime dt;
            WebRequest request = null;
            WebResponse response = null;
            try
            {
                request = WebRequest.Create(address);
                response = request.GetResponse();
                string stringResult = string.Empty;
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                    {
                        stringResult = sr.ReadToEnd();
                    }
                }

                // The response is read as ';'-separated name=value segments. After CRLFs are
                // removed, segments 1 to 3 give year, month and day, and segments 5 to 7 give
                // hour, minute and second; segments 0 and 4 are skipped.
                string[] str = stringResult.Split(';');
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = str[i].Replace("\r\n", "");
                }

                // Split('=')[1] keeps the text after the first '=', so a segment "hour=9" yields
                // "9". Fewer than eight segments, or a segment without '=', throws
                // IndexOutOfRangeException, which the catch turns into false.
                string year = str[1].Split('=')[1]; ;
                string month = str[2].Split('=')[1];
                string day = str[3].Split('=')[1];
                string hour = str[5].Split('=')[1];
                string minute = str[6].Split('=')[1];
                string second = str[7].Split('=')[1]; ;
                // Year, month and day are joined with '-', e.g. "2021-12-17 09:05:30".
                dt = DateTime.Parse(year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second);
                // rt reflects fetching and parsing only; whether SetLocalTime succeeded is known
                // to SetDate alone.
                TimeIsochronousOperation.SetDate(dt);
                rt = true;

            }
            catch (System.Exception exc)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 

            }
            finally
            {
                // Closing the response releases the connection, and Abort ends the request if a
                // failure left it open.
                if (response != null) response.Close();
                if (request != null) request.Abort();
            }
            return rt;
        }


    }
}
