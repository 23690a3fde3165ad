/*
 * Tree filter kinds: Dept is 0, the default, and Device is 1.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumFilterTree
    {
        Dept=0,
        Device=1,
    }
}
