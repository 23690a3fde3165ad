using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// Init is 0, the default. OnLine and OffLine share numbers with enumControlerStatus.
    /// </summary>
    public enum enumDeviceStatus
    {
        Init = 0,
        OnLine = 1,
        OffLine = 2,
        BrushCard = 3,
        Warning = 4,
        BrushInvalidCard=5,
    }
}
