/*
 * Serializable archive-settings entity: an on/off flag, the address of the archive database
 * server, and retention periods in days for pictures, entry records, exit records, archived
 * records, event logs and offline transaction records. Each retention period starts at 30 and the
 * server address starts as an empty string, so a new instance is usable without calling any
 * setter. SystemInfo creates one eagerly for its DataManageSettingInfo property.
 */
using System;
using Framework.ModelBase;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 数据集归档设置
    /// </summary>
    [Serializable]
    public class DataManageSetting:BasicInfo
    {
        private bool activeFlag = false;
        /// <summary>
        /// 启用标识
        /// </summary>
        public virtual bool ActiveFlag
        {
            get { return activeFlag; }
            set { activeFlag = value; }
        }

        private string dataArchiveServerIP = "";
        /// <summary>
        /// 归档数据库服务器IP
        /// </summary>
        public virtual string DataArchiveServerIP
        {
            get { return dataArchiveServerIP; }
            set { dataArchiveServerIP =value; }
        }

        /// <summary>
        /// Setters store any int as given, so zero or negative day counts are not rejected here;
        /// any range rule belongs to the code that reads these values.
        /// </summary>
        private int picSaveDays = 30;
        /// <summary>
        /// 图片-保存天数
        /// </summary>
        public virtual int PicSaveDays
        {
            get { return picSaveDays; }
            set { picSaveDays=value; }
        }

        private int recordInSaveDays = 30;
        /// <summary>
        /// 进场记录-保存天数
        /// </summary>
        public virtual int RecordInSaveDays
        {
            get { return recordInSaveDays; }
            set { recordInSaveDays=value; }
        }

        private int recordOutSaveDays = 30;
        /// <summary>
        /// 离场记录-保存天数
        /// </summary>
        public virtual int RecordOutSaveDays
        {
            get { return recordOutSaveDays; }
            set { recordOutSaveDays=value; }
        }

        /// <summary>
        /// Backs RecordArchiveSaveDays, not a separate entry-record value; RecordInSaveDays has its
        /// own field above.
        /// </summary>
        private int recordInArchiveSaveDays = 30;
        /// <summary>
        /// 归档记录-保存天数
        /// </summary>
        public virtual int RecordArchiveSaveDays
        {
            get { return recordInArchiveSaveDays; }
            set { recordInArchiveSaveDays=value; }
        }

        private int eventLogSaveDays = 30;
        /// <summary>
        /// 事件日志-保存天数
        /// </summary>
        public virtual int EventLogSaveDays
        {
            get { return eventLogSaveDays; }
            set { eventLogSaveDays=value; }
        }

        private int offineRecordSaveDays = 30;
        /// <summary>
        /// 脱机交易记录-保存天数
        /// </summary>
        public virtual int OffineRecordSaveDays
        {
            get { return offineRecordSaveDays; }
            set { offineRecordSaveDays=value; }
        }
    }
}
