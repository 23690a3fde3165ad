/*
 * Print field ids given as explicit hex values, not as a sequence.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumCourtesyPrintFieldType
    {
        SeqNO=0x1a0,
        NO=0x65,
        Name=0x66,
        Money=0x6d,
        ValidDate=0xdf,
    }
}
