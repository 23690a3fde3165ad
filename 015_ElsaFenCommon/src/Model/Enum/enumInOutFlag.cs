/*
 * None is -1, so an unset field reads as IN, 0, not None.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumInOutFlag
    {
        None = -1,
        IN = 0,
        OUT = 1,
    }
}
