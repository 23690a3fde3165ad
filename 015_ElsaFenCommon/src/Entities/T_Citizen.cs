/*
 * Holds identity data entirely as strings, including F_Birth, F_Time and F_VerifyTime, so no date
 * parsing happens here; only F_Verified is an int. Employee has a string property with the same
 * name, F_ID.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 身份证信息
    /// </summary>
    [Serializable]
    public class T_Citizen : BasicInfo
    {
        public virtual string F_ID { get; set; }
        public virtual string F_Name { get; set; }
        public virtual string F_Sex { get; set; }
        public virtual string F_Nation { get; set; }
        public virtual string F_Birth { get; set; }
        public virtual string F_Addr { get; set; }
        public virtual string F_Depart { get; set; }
        public virtual string F_Time { get; set; }
        public virtual string F_VerifyTime { get; set; }
        public virtual int F_Verified { get; set; }
    }
}
