/*
 * Ticket print field ids, a plain 0 to 6 run unlike the courtesy print fields.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDiscountTicketPrintFieldType
    {
        SeqNO=0,
        NO=1,
        TwoDimensionCode=2,
        TypeName=3,
        Value=4,
        ValidDate=5,
        Remark=6,
    }
}
