/*
 * Image resize kinds 0 to 2; HeightScale is the default.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumImageConvertType
    {
        HeightScale = 0,
        WidthScale = 1,
        Compulsive = 2,
    }
}
