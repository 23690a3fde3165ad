/*
 * Persisted statement line that adds a Time and a tradoutno string to BasicInfo.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 微信支付对账单
    /// </summary>
    [Serializable]
    public class parkwxstatement : BasicInfo
    {
        public virtual DateTime Time { get; set; }
        public virtual string tradoutno { get; set; }
    }
}
