/*
 * Holds an operator's session, id, name, password, face bitmap and work information, each behind a
 * pass-through property, and can produce a copy.
 */
using System;
using System.Drawing;

namespace Model
{
    [Serializable]
    public class ManagerVO
    {
        /**
         * session
         */
        private string session = "";

        public string m_Session
        {
            get { return session; }
            set { this.session = value; }
        }
        /**
         * id
         */
        private string id = "";

        public string m_ID
        {
            get { return id; }
            set { this.id = value; }
        }
        /**
         * 操作员名称
         */
        private string name = "";

        public string m_Name
        {
            get { return name; }
            set { this.name = value; }
        }
        /**
         * 操作员密码
         */
        private string password = "";

        public string m_Password
        {
            get { return password; }
            set { this.password = value; }
        }
        /**
         * 人脸Bitmap
         */
        private Bitmap bm = null;

        public Bitmap m_Bm
        {
            get { return bm; }
            set { this.bm = value; }
        }

        /**
         * 操作员工作信息
         */
        private WorkMessageVO workMessage = new WorkMessageVO();

        /// <summary>
        /// Starts as a new WorkMessageVO, so the getter returns non-null until a caller assigns
        /// null.
        /// </summary>
        public WorkMessageVO m_WorkMessage
        {
            get { return this.workMessage; }
            set { this.workMessage = value; }
        }

        /// <summary>
        /// Copies the four strings and duplicates the bitmap, so the copy's image can be disposed
        /// without affecting the original. m_WorkMessage is not copied, so the clone starts with
        /// the new WorkMessageVO from the field initializer.
        /// </summary>
        public ManagerVO Clone()
        {
            ManagerVO obj = new ManagerVO();
            obj.m_Session = this.m_Session;
            obj.m_ID = this.m_ID;
            obj.m_Name = this.m_Name;
            obj.m_Password = this.m_Password;
            // Bitmap.Clone returns object, hence the cast; a null bitmap stays null instead of
            // throwing.
            obj.m_Bm = this.m_Bm == null ? null : (Bitmap)this.m_Bm.Clone();
            return obj;
        }
    }

}
