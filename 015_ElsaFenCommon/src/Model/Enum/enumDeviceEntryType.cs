/*
 * Lane or entry kinds: base values 0 to 6, aliases onto them, then new members 7 to 19.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumDeviceEntryType
    {
        /// <summary>
        /// Zero default, so an unset field reads as NoValid.
        /// </summary>
        NoValid = 0,
        BigIn = 1,
        BigOut = 2,
        SmallIn = 3,
        SmallOut = 4,
        ZYSFDingDian=5,
        ZYSFOut=6,
        // 调用方使用的成员
        LargeVehicle_In = BigIn,
        LargeVehicle_Out = BigOut,
        SmallVehicle_In = SmallIn,
        SmallVehicle_Out = SmallOut,
        MonitoringCenter_In = ZYSFDingDian,
        MonitoringCenter_Out = ZYSFOut,
        /// <summary>
        /// Several aliases share BigIn or BigOut, so ToString of 1 or 2 may print any of those
        /// names.
        /// </summary>
        in_channel = BigIn,
        RU = BigIn,
        Chu = BigOut,
        Payment = ZYSFDingDian,
        PayStation = ZYSFDingDian,
        Entry = BigIn,
        In = BigIn,
        CentralExit = ZYSFOut,
        Exit = BigOut,
        /// <summary>
        /// From here each member has its own new value.
        /// </summary>
        CardOut = 7,
        LongCardOut = 8,
        Chu_Ru = 9,
        MALL = 10,
        CarExitManualOpen = 11,
        ManualGateOpening = 12,
        CarChargingManualRelease = 13,
        EntryExit = 14,
        SelfPayment = 15,
        cancelcharge = 16,
        SelfService = 17,
        EasyCard = 18,
        Lift = 19,
    }
}
