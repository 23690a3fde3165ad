/*
 * Weekly is 0 and monthly 1 here, while enumExecuteFrequency uses 1 and 2.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEvenExecuteFrequencyType
    {
        EveryWeek = 0,
        EveryMonth = 1,
    }
}
