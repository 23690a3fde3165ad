/*
 * Link type for a device; USB485 is 0, the default.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumCommunicationType
    {
        USB485=0,
        TCP = 1,
        Other = 2,
    }
}
