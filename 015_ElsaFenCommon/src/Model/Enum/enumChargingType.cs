/*
 * Charge outcome codes 1, 2, 3, 4, 7 and 8 with many alias names; 5 and 6 are unnamed and nothing
 * is 0.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumChargingType
    {
        Normal = 1,
        WhthinFreeTime = 2,
        Free = 3,
        HasChargeEnough = 4,
        FixCard=7,
        Other = 8,
        // 调用方使用的成员
        ThePolicyFree = Free,
        MonthCar = FixCard,
        TempCar = Normal,
        ManualGetCarOut = Free,
        免费 = Free,
        抵消支付 = HasChargeEnough,
        正常支付 = Normal,
        MultiTempInOut = Other,
        NouMarch = Normal,
        UnMarch = Normal,
        FailureCalculation = Other,
        NoNeedUntilDate = Free,
        ManualCollection = Normal,
        VitCardCharge = Other,
        ExemptionManually = Free,
        FullPrivilege = Free,
        NoNeedPerson = Free,
        Local_Coupon_Free = Free,
        一条龙服务过来出场 = HasChargeEnough,
        未找到对应的入场记录按临时车收费处理 = Normal,
        无需缴费可直接出场 = Free,
        无场应收费 = Normal,
        临时车二次进闸免费提示 = Free,
        NoNeed = Free,
    }
}
