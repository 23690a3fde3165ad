/*
 * Controller online state, with None as the zero default.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumControlerStatus
    {
        None = 0,
        OnLine = 1,
        OffLine = 2,
    }
}
