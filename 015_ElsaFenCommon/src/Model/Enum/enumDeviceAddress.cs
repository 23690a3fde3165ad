/*
 * Screen or device address codes; most aliases fold into ScreenShow, 0.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceAddress
    {
        ScreenShow=0,
        ScreenOwn=1,
        // 调用方使用的成员
        LedScreen_JuLi_Gray = 2,
        PC = ScreenShow,
        Phone = ScreenOwn,
        OUT = ScreenShow,
        A = ScreenShow,
        OutDevice = ScreenShow,
    }
}
