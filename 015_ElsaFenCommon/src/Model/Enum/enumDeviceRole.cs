/*
 * Levels in a device tree; values jump from 4 to 8, leaving 5 to 7 unnamed.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceRole
    {
        Server1stLevel = 1,
        Server2ndLevelGroup = 2,
        Server2ndLevel = 3,
        ProductTypeTC = 4,
        Park = 8,
        DeviceGroup = 9,
        Device = 10,
    }
}
