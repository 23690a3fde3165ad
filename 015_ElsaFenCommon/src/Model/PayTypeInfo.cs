using System;
using Framework.ModelBase;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 支付方式（名称在NameEx）
    /// </summary>
    [Serializable]
    public class PayTypeInfo : BasicInfo
    {
    }

    /// <summary>
    /// 币种（名称在NameEx）
    /// </summary>
    [Serializable]
    public class CurrencyInfo : BasicInfo
    {
    }
}
