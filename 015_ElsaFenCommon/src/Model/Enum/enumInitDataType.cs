/*
 * Kinds of init data sets, with gaps: 14, 28, 29, 31 to 33, 37 to 39, 43 to 45, 50, 52, 53, 56 and
 * 57 have no name.
 */
using System;
using System.Collections.Generic;

namespace ElsaFen.Common.Model.Enum
{
    public enum enumInitDataType
    {
        VoucherPrintFields=1,
        CourtesyPrintFields=2,
        BarCodePrinterType=3,
        TouristProperty=4,
        Sex=5,
        VoucherOptType=6,
        YesNo=7,
        /// <summary>
        /// Names such as CardStatus and DeviceEntryType match other enums here, but the numbers
        /// belong to this enum alone.
        /// </summary>
        CardStatus=8,
        EventLogType=9,
        EventLogOptType=10,
        EventLogOptItem=11,
        DiscountPolicyType=12,
        DataArchiveItemType=13,
        FreePlaceScreenAddType=15,
        DeviceEntryType=16,
        AccessoryType=17,
        AVMode=18,
        TicketPrintFields=19,
        ChargingStandard=20,
        CardMoneyOptType=21,
        CarOutEventType=22,
        CarOutChargeType=23,
        DiscountType=24,
        CarNOPre=25,
        AVCardType=26,
        Dictionary=27,
        BrushCardType=30,
        DeviceMonitorLogType=34,
        DeviceMonitorLogEventType=35,
        AVCaptureStyle=36,
        TicketPrinterType=40,
        CardWorkModel=41,
        DealFullReadCard=42,
        ExecuteFrequency=46,
        ExecuteInterval=47,
        BarcodePrinterPrintType=48,
        RecogniseDevType=49,
        CardMeaiaType=51,
        RecordStatus=54,
        CardDeferStatus=55,
        ImageSaveSize=58,
        ProccessStatus=59,
        ChargeTypeZZJF = 60,
    }
}
