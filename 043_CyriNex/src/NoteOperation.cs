/*
 * Writes text log entries into per-day folders under StaticHelper.SoftPath, taking the clock from
 * StaticHelper.getCurTime. Two overloads take a type, message, class, function and line, and write
 * one bracketed entry to a file that changes every minute. The single-argument overload writes the
 * bare message to an hourly file. Each call opens, writes and closes its own FileStream, so no
 * stream is held between calls. A failed write is routed back into the overload whose last
 * argument is a string and is also handed to AllWebSocketFunctions.ExceNoteUpLoad_JSon; the
 * thread-static m_InErrorNote flag stops that routing from looping.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace CyriNex
{
    public  class NoteOperation
    {
        /// <summary>
        /// 获取当前的行号，需要pdb文件
        /// </summary>
        public static int LineNum 
        {
            // StackTrace(1, true) skips this getter's own frame, so frame 0 is the caller;
            // GetFileLineNumber gives 0 when no symbol file is present.
            get { 
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, true);          
              return  st.GetFrame(0).GetFileLineNumber();
            } 
        }

        /// <summary>
        /// Joined to StaticHelper.SoftPath by plain concatenation, so any separator between the two
        /// has to come from SoftPath.
        /// </summary>
        static string m_NoteDir = "OperationNotes";

        /// <summary>
        /// ThreadStatic gives each thread its own flag, so a nested error write on one thread does
        /// not suppress logging on another.
        /// </summary>
        [ThreadStatic]
        static bool m_InErrorNote;

        /// <summary>
        /// 日志写入文件
        /// </summary>
        /// <param name="noteType">类型</param>
        /// <param name="note">记录内容</param>
        /// <param name="className">类名</param>
        /// <param name="functionName">函数名</param>
        /// <param name="lineNum">行号</param>
        public static void WriteNote(string noteType, string note, string className, string functionName, string lineNum)
        {
            FileStream fs = null;

            try
            {
                DateTime curTime = StaticHelper.getCurTime();
                // One subfolder per day, named with the yyyy_MM_dd pattern; CreateDirectory also
                // creates any missing parent folders in the path.
                string noteDirName = StaticHelper.SoftPath + m_NoteDir + "\\" + curTime.ToString("yyyy_MM_dd");
                if (!Directory.Exists(noteDirName))
                {
                    Directory.CreateDirectory(noteDirName);
                }
                // One file per minute: entries at 09:05:10 and 09:05:59 share a file, and an entry
                // at 09:06:00 starts a new one.
                string noteFileName = noteDirName + "\\" + curTime.ToString("yyyy_MM_dd HH_mm")  + ".log";

                int pIndex = lineNum.LastIndexOf("line ");
                if (pIndex != -1) { lineNum = lineNum.Substring(pIndex); }

                string writeNote = string.Format("【版本时间：20211217】【事件时间：{0}】【类型：{1}】【类名:{2}】【函数：{3}】【行号：{4}】：{5}\r\n",
                    curTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), noteType, className, functionName, lineNum, note);
                // Both modes open for writing with FileShare.Write, so concurrent calls that open
                // the same minute file this way are not refused for sharing.
                if (File.Exists(noteFileName))
                {
                    fs = new FileStream(noteFileName, FileMode.Append, FileAccess.Write, FileShare.Write);
                }
                else
                {
                    fs = new FileStream(noteFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                }

                // The bytes depend on Encoding.Default of the running platform, so anything
                // reading the log must use that same encoding.
                byte[] NoteBytes = Encoding.Default.GetBytes(writeNote);
                fs.Write(NoteBytes, 0, NoteBytes.Length);

            }
            catch (System.Exception exc)
            {
                // A failure here calls WriteNote once more with the same directory and file logic;
                // a failure inside that nested call is not written again.
                if (!m_InErrorNote)
                {
                    // Set before the nested call and cleared in finally. The nested call's own
                    // catch therefore sees it and does not retry, while later failures on this
                    // thread are logged again.
                    m_InErrorNote = true;
                    try
                    {
                        NoteOperation.WriteNote("异常", "写入日志:" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);
                    }
                    finally
                    {
                        m_InErrorNote = false;
                    }
                }

               AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("写入日志:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 

            }
            finally
            {
                // fs stays null when the failure happened before a stream was opened, for example
                // when the folder could not be created.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }

        }
        /// <summary>
        /// 日志写入文件
        /// </summary>
        /// <param name="noteType">类型</param>
        /// <param name="note">记录内容</param>
        /// <param name="className">类名</param>
        /// <param name="functionName">函数名</param>
        /// <param name="lineNum">行号</param>
        public static void WriteNote(string noteType, string note, string className, string functionName, int lineNum)
        {
            FileStream fs = null;

            try
            {
                DateTime curTime = StaticHelper.getCurTime();
                string noteDirName = StaticHelper.SoftPath + m_NoteDir + "\\" + curTime.ToString("yyyy_MM_dd");
                if (!Directory.Exists(noteDirName))
                {
                    Directory.CreateDirectory(noteDirName);
                }
                string noteFileName = noteDirName + "\\" + curTime.ToString("yyyy_MM_dd HH_mm") + ".log";
                // Same layout as the string overload without the leading version field; the int
                // line number is written as given, with no trimming.
                string writeNote = string.Format("【时间：{0}】【类型：{1}】【类名:{2}】【函数：{3}】【行号：{4}】：{5}\r\n",
                    curTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), noteType, className, functionName, lineNum, note);
                if (File.Exists(noteFileName))
                {
                    fs = new FileStream(noteFileName, FileMode.Append, FileAccess.Write, FileShare.Write);
                }
                else
                {
                    fs = new FileStream(noteFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                }

                byte[] NoteBytes = Encoding.Default.GetBytes(writeNote);
                fs.Write(NoteBytes, 0, NoteBytes.Length);

            }
            catch (System.Exception exc)
            {
                // exc.StackTrace is a string, so this resolves to the string overload, whose
                // m_InErrorNote guard ends the chain if that write fails as well.
                NoteOperation.WriteNote("异常", "写入日志:" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);

               AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("写入日志:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 

            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
                
            }

        }

        public static void WriteNote(string note)
        {
            FileStream fs = null;
            try
            {
                DateTime curTime = StaticHelper.getCurTime();
                string noteDirName = StaticHelper.SoftPath + m_NoteDir + "\\" + curTime.ToString("yyyy_MM_dd");
                if (!Directory.Exists(noteDirName))
                {
                    Directory.CreateDirectory(noteDirName);
                }
                // A separate hourly file with a RecordInOut prefix, so these entries never mix
                // with the typed entries in the per-minute files.
                string noteFileName = noteDirName + "\\" + "RecordInOut" + curTime.ToString("yyyy_MM_dd HH") + ".log";

                // Only the note text and a CRLF are written, with no time or type prefix.
                string writeNote = string.Format("{1}\r\n", curTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), note);
                if (File.Exists(noteFileName))
                {
                    fs = new FileStream(noteFileName, FileMode.Append, FileAccess.Write, FileShare.Write);
                }
                else
                {
                    fs = new FileStream(noteFileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                }

                byte[] NoteBytes = Encoding.Default.GetBytes(writeNote);
                fs.Write(NoteBytes, 0, NoteBytes.Length);

            }
            catch (System.Exception exc)
            {
                NoteOperation.WriteNote("异常", "写入日志:" + exc.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.StackTrace);

               AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("写入日志:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + exc.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name); 

            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
            }

        }


    }
}
