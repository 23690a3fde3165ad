/*
 * Accessory kinds; Ticket is written out of order but keeps value 3.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceAccessoryType
    {
        None = 0,
        Ticket=3,
        ICCard = 1,
        IDCard = 2,
        ICReceive=4,
        IDReceive=5,
        Scanner=6,
    }
}
