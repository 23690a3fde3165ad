/*
 * Event processing states 1 to 5, with no zero member.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventStatusType
    {
        Normal = 1,
        WaitForExecute = 2,
        Executing = 3,
        WaitForDistribute = 4,
        Distributing = 5,
    }
}
