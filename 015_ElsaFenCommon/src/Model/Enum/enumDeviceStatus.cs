/*
 * Device states 0 to 5 with many alias spellings; Init is 0, the default for an unset field.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceStatus
    {
        Init = 0,
        OnLine = 1,
        OffLine = 2,
        BrushCard = 3,
        Warning = 4,
        BrushInvalidCard=5,
        // 调用方使用的成员
        enumUnKnow = Init,
        enumNormal = OnLine,
        enumError = OffLine,
        enumBrushCard = BrushCard,
        enumInvalidCard = BrushInvalidCard,
        enumHaveAlarm = Warning,
        DeviceStatus_OffLine = OffLine,
        ENUM_DEVICESTATUS_NORMAL = OnLine,
        ENUM_DEVICESTATUS_ABNORMAL = Warning,
        enuOnLine = OnLine,
        enuOffLine = OffLine,
        Online = OnLine,
        Drop = OffLine,
        Normal = OnLine,
        NotNormal = Warning,
        Offline = OffLine,
    }
}
