/*
 * Carries the outcome of an operation as an error source, an error type and a payload. The source
 * and type appear twice: once as raw ints and once as enums. The two forms are stored in separate
 * fields, and setting one never updates the other. Callers must set or read the pair they rely on.
 * A new instance means "no error": Empty source, OK type and an empty string as Data.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using ElsaFen.Common.Model;

namespace ElsaFen.Common.Model
{
    [DataContract]
    public class ResultInfo
    {
        /// <summary>
        /// 错误来源
        /// </summary>
        [DataMember]
        public int ErrorSource_
        {
            get { return errorSource_; }
            set { errorSource_ = value; }
        }

        /// <summary>
        /// 错误类型
        /// </summary>
        [DataMember]
        public int ErrorType_
        {
            get { return errorType_; }
            set { errorType_ = value; }
        }

        /// <summary>
        /// 错误来源
        /// </summary>
        [DataMember]
        public Enum.enumErrorSource ErrorSource
        {
            get { return errorSource; }
            set { errorSource = value; }
        }

        /// <summary>
        /// 错误类型
        /// </summary>
        [DataMember]
        public Enum.enumErrorType ErrorType
        {
            get { return errorType; }
            set { errorType = value; }
        }

        /// <summary>
        /// 返回的数据
        /// </summary>
        [DataMember]
        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        private int errorSource_ = 0;      //错误来源
        private int errorType_ = 0;        //错误类型
        private Enum.enumErrorSource errorSource = Enum.enumErrorSource.Empty;      //错误来源
        private Enum.enumErrorType errorType = Enum.enumErrorType.OK;             //错误类型
        private object data = "";
        
        /// <summary>
        /// Sets only the enum error type; source stays Empty, both ints stay 0 and Data stays "",
        /// from the field initializers.
        /// </summary>
        public ResultInfo(Enum.enumErrorType errType)
        {
            errorType = errType;
        }
        
        /// <summary>
        /// Reassigns the same values the field initializers already give, so both constructors
        /// start from the same defaults.
        /// </summary>
        public ResultInfo()
        {
            this.errorSource = Enum.enumErrorSource.Empty;
            this.errorType = Enum.enumErrorType.OK;
            this.data = "";
        }
    }
}
