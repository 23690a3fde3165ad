/*
 * Defines a base record (integer id, name, system flag, operation time) and a drop-down item that
 * extends it with display text, range id, backup text, search field, order and key. Only
 * InitDataInfo's properties carry [DataMember], so a DataContractSerializer writes those but not
 * the inherited BasicInfo values, while [Serializable] binary serialization covers every field.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;

using Framework.Utility;

namespace Framework.ModelBase
{
    /// <summary>
    ///     基础信息实体
    /// </summary>
    [Serializable]
    [DataContract]
    public class BasicInfo : BaseEntities
    {
        private int idValue;
        private string nameEx;
        /// <summary>
        /// Stamped once per instance at construction from the current local time passed through
        /// ReportDateTimeFormat.convertToWDSDateTime; it keeps that value unless OptTime is
        /// assigned.
        /// </summary>
        private DateTime opttime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
        private bool isSystemData;

        /**
         * @roseuid 552E941F03CF
         */
        public virtual int id
        { 
            get { return idValue; }
            set { idValue = value; }
        }

        /**
         * @roseuid 552E941F03DF
         */
        public virtual string NameEx
        { 
            get { return nameEx; }
            set { nameEx = value; }
        }

        /**
         * @roseuid 552E941F03EF
         */
        public virtual bool IsSystemData
        { 
            get { return isSystemData; }
            set { isSystemData = value; }
        }

        public virtual DateTime OptTime
        {
            get { return this.opttime; }
            set { this.opttime = value; }
        }

        /**
         * @roseuid 552E918E0283
         */
        public string Model2String()
        {
            // A null NameEx becomes an empty string rather than throwing; with id 5 and NameEx
            // null the result is "ID:5  Name:", with two spaces before Name.
            return "ID:" + this.id.ToString() + "  Name:" + (this.NameEx == null ? "" : this.NameEx.ToString());
        }

    }

    /// <summary>
    ///     初始化下来列表
    /// </summary>
    [Serializable]
    [DataContract]
    public class InitDataInfo : BasicInfo
    {
        private string text = ""; //要显示的内容
        /// <summary>
        /// Exposed as TextID and defaults to 1, not 0, so an item whose TextID is never set belongs
        /// to range 1.
        /// </summary>
        private int dataID = 1; //当前内容所属范围
        private string textBak = "";//备注：不方便做表结构修改
        private string wildcard = "";//搜索字段
        private int seq = 0;//集合中的顺序

        [DataMember]
        public int Key
        {
            get { return key; }
            set { key = value; }
        }
        private int key = 0;//键

        [DataMember]
        public int Seq
        {
            get { return seq; }
            set { seq = value; }
        }

        [DataMember]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        [DataMember]
        public int TextID
        {
            get { return dataID; }
            set { dataID = value; }
        }

        [DataMember]
        public string TextBak
        {
            get { return textBak; }
            set { textBak = value; }
        }

        [DataMember]
        public string Wildcard
        {
            get { return wildcard; }
            set { wildcard = value; }
        }
    }
}
