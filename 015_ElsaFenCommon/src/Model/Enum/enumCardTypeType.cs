/*
 * Card kind codes with many alias spellings; no member is 0, so default(enumCardTypeType) has no
 * name.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumCardTypeType
    {
        /// <summary>
        /// Declared before Month, but the explicit values make the order irrelevant.
        /// </summary>
        Temp = 2,
        Month = 1,
        Free = 3,
        Money = 4,
        Other = 5,
        // 调用方使用的成员
        FlowerMonthly = Month,
        fixedcar = Month,
        月卡车 = Month,
        monthlyLimit = Month,
        temparary = Temp,
        MonthCard = Month,
        enumCardType4 = Money,
        enumCardType3 = Free,
        enumCardType1 = Month,
        enumCardType2 = Temp,
        enumCardType5 = Other,
        CAR_04 = Temp,
        CAR_03 = Free,
        Temporary = Temp,
        TemporaryCard = Temp,
        MonthlyCard = Month,
        临时卡 = Temp,
        /// <summary>
        /// The only non-alias value past Other's 5.
        /// </summary>
        FinancialAuxiliaryCarTypeTrue = 6,
    }
}
