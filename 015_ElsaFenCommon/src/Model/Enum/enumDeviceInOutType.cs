/*
 * Direction In 1 or Out 2; Input and Output alias them.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceInOutType
    {
        In = 1,
        Out = 2,
        // 调用方使用的成员
        Input = In,
        Output = Out,
    }
}
