/*
 * No initializers, so Day is 0, Week 1 and Month 2.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumExecuteFrequency
    {
        Day,
        Week,
        Month
    }
}
