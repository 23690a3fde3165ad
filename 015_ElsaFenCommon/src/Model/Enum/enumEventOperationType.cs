/*
 * Who ran an event operation: system 1 or user 2.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventOperationType
    {
        SystemOperation = 1,
        UserOperation = 2,
    }
}
