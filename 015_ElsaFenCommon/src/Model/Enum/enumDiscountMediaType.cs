/*
 * Discount carrier: card, ticket or other, numbered from zero.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDiscountMediaType
    {
        Card = 0,
        Ticket = 1,
        Other = 2,
    }
}
