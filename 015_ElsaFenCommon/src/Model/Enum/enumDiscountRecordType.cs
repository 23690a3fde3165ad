/*
 * Where a discount record came from, numbered 1 to 3.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDiscountRecordType
    {
        Store = 1,
        SpecialCard = 2,
        Ticket = 3,
    }
}
