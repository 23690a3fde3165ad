using ElsaFen.Common.Entities;
using Framework.Utility;
using System.IO.Ports;
using ElsaFen.MC.IBIZ;
using Framework.Delegate;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// 辅助设备列表
    /// </summary>
    public enum enumDeviceTypeAss
    {
        /// <summary>
        /// Values are explicit, so member order does not matter, but stored or transmitted numbers
        /// depend on them.
        /// </summary>
        ScreenShow = 1,
        DaoZa = 3,
        YY = 2,
        Amount = 4
    }
    public enum enumOprationID
    {
        /// <summary>
        /// Operation IDs start at 101, apart from the device type values 1 to 4.
        /// </summary>
        ScreenShow = 101,
        YY = 102,
        DaoZa = 103
    }
    /// <summary>
    /// Consecutive single-byte codes from 0xAA to 0xB5.
    /// </summary>
    public enum enumScreenCommand
    {
        /// <summary>
        /// 国标码
        /// </summary>
        LED_SetCountryCode = 0xAA,
        /// <summary>
        /// 单行滚动方向
        /// </summary>
        LED_SetMovingDirection = 0xAB,
        LED_SetMovingSpeed = 0xAC,
        LED_SetDefaultData = 0xAD,
        /// <summary>
        /// 设置屏显
        /// </summary>
        SetScreenTips = 0xAE,
        /// <summary>
        /// 设置音量
        /// </summary>
        LED_SetVolume = 0xAF,
        /// <summary>
        /// 设置背景音
        /// </summary>
        LED_SetBreakLastSound = 0xB0,
        LED_Sound = 0xB1,
        /// <summary>
        /// 设置时间
        /// </summary>
        LED_SetTime = 0xB2,
        LED_SetGetVer = 0xB3,
        LED_SaveDefault = 0xB4,
        /// <summary>
        /// 设置字体显示的时间
        /// </summary>
        LED_SetShowLength = 0xB5
    }
}
