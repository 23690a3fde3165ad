/*
 * Discount kinds; FullFree is 0, and two aliases rename Hour and Money.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDiscountType
    {
        FullFree=0,
        Money = 1,
        Hour=2,
        Percent = 3,
        // 调用方使用的成员
        TimeDuration = Hour,
        FixAmount = Money,
    }
}
