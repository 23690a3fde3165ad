/*
 * Three tree modes numbered 1 to 3, with no zero member.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceTreeMode
    {
        Edit=1,
        Select=2,
        SetParam=3,
    }
}
