/*
 * Records an exception message with the time it was noted.
 */
using System;

namespace Model
{
    [Serializable]
    public class ExceptionNoteVO
    {
        /**
         * 操作时间
         */
        public DateTime m_OperationTime = DateTime.MinValue;

        /**
         * 操作信息
         */
        public string m_ExceptionMessage = "";

        /// <summary>
        /// Leaves the time at DateTime.MinValue and the message empty.
        /// </summary>
        public ExceptionNoteVO()
        {

        }

        /// <summary>
        /// Stamps the local current time from DateTime.Now at construction, not when the note is
        /// later stored or shown.
        /// </summary>
        public ExceptionNoteVO(string exceptionMessage)
        {
            m_OperationTime = DateTime.Now;
            m_ExceptionMessage = exceptionMessage;
        }
    }
}
