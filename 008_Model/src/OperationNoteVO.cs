/*
 * Records an operator, an operation message and the time it was noted.
 */
using System;

namespace Model
{
    [Serializable]
    public class OperationNoteVO
    {
        /**
         * 操作员对象
         */
        public ManagerVO m_Manager = null;

        /**
         * 操作时间
         */
        public DateTime m_OperationTime = DateTime.MinValue;

        /**
         * 操作信息
         */
        public string m_OperationMessage = "";



        public OperationNoteVO()
        {

        }


        /// <summary>
        /// Stores the given operator reference as is, not a copy, so later changes to that
        /// ManagerVO show up in the note. The time is the local current time at construction.
        /// </summary>
        public OperationNoteVO(ManagerVO m_Manager, string operationMessage)
        {

            this.m_Manager = m_Manager;
            m_OperationTime = DateTime.Now;
            m_OperationMessage = operationMessage;
        }
    }
}
