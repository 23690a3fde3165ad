/*
 * Persisted summary statement that adds only the alltime value to BasicInfo.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 微信支付汇总对账单
    /// </summary>
    [Serializable]
    public class parkwxallstatement : BasicInfo
    {
        public virtual DateTime alltime { get; set; }
    }
}
