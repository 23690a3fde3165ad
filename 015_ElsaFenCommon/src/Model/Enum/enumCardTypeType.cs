using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// Month=1 is declared after Temp=2. Declaration order is not numeric order, so sorting by
    /// value puts Month first.
    /// </summary>
    public enum enumCardTypeType
    {
        /// <summary>
        /// 0 has no member, so default(enumCardTypeType) matches no card type.
        /// </summary>
        Temp = 2,
        Month = 1,
        Free = 3,
        Money = 4,
        Other = 5,
    }
}
