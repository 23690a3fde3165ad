using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// ScreenShow is 0, the default value.
    /// </summary>
    public enum enumDeviceAddress
    {
        ScreenShow=0,
        ScreenOwn=1,
    }
}
