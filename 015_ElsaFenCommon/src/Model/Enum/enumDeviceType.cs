/*
 * Device kinds 1 to 4 and 6 to 9; LPRecognise aliases ZK_IPCameraEx, and 5 is unnamed.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceType
    {
        IPCamera = 1,
        ZK_TC=2,
        ZK_IPCamera=3,
        ZK_IPCameraEx=4,
        // 调用方使用的成员
        LPRecognise = ZK_IPCameraEx,
        IpCameraVehicle = 6,
        ReadCard = 7,
        PSam = 8,
        Gate = 9,
    }
}
