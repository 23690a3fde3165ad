/*
 * Codes for the field or item an error is tied to; Empty is 0, the default, and UnKnown is 88.
 */
using System;

namespace ElsaFen.Common.Model.Enum
{
    public enum enumErrorSource
    {
        /// <summary>
        /// Value for no source; also what an unset field holds.
        /// </summary>
        Empty=0,
        NO=1,
        Name=2,
        NamePerson=3,
        Qty=4,
        CardNo=5,
        MacNO=6,
        SeqNO=7,
        Store=8,
        Layout=9,
        Policy=10,
        ParkNo=11,
        FreeMinutes=12,
        DayCharging =13,
        MaxFeePerDay=14,
        /// <summary>
        /// Crest, NoCrest and Perid members come in H and M pairs with adjacent values, such as 15
        /// and 16.
        /// </summary>
        CrestPeriodTimeBeginH=15,
        CrestPeriodTimeBeginM=16,
        CrestPeridTimeUnitH=17,
        CrestPeridTimeUnitM=18,
        CrestPeriodTimeEndH=19,
        CrestPeriodTimeEndM=20,
        NoCrestPeriodTimeChargingH=21,
        NoCrestPeriodTimeChargingM=22,
        CrestPeridTimeCharging=23,
        PeridTimeCharging=24,
        FirstPeridTimeCharging=25,
        NoPeridTimeCharging=26,
        NoFirstPeridTimeChargingTime=27,
        NoPeridTimeUnitH=28,
        NoPeridTimeUnitM=29,
        /// <summary>
        /// NoWorkDay members span 30 to 38: three days, three begin days, then three Join pairings.
        /// </summary>
        NoWorkDayOne=30,
        NoWorkDayTwo=31,
        NoWorkDayThree=32,
        NoWorkDayOneBegingDay=33,
        NoWorkDayTwoBegingDay=34,
        NoWorkDayThreeBegingDay=35,
        NoWorkDayOneJoinTwo=36,
        NoWorkDayOneJoinThree=37,
        NoWorkDayTowJoinThree=38,
        FirstPeridChargingTimeT=39,
        FirstPeridChargingTimeM=40,
        DayChargingNoEqueMaxCharging=41,
        DayCargingExcept=42,
        MSGContentCardList=43,
        MSGContentDeviceList=44,
        MSGContentReportList=45,
        MSGContentFreePlaceAreaList=46,
        MsgSendStyle=47,
        MSGSendStyleMsgPersonList=48,
        MsgSendStyleEmailPersonList=49,
        MsgSendStyleScreenList=50,
        MsgSendRuleDay=51,
        MsgSendRuleHour=52,
        MsgContentDatabaseBackupPath=53,
        MsgSendStyleEM=54,
        /// <summary>
        /// 55 is skipped, so values run 1 to 54 and then 56 to 61.
        /// </summary>
        MSGContentCardTypeList=56,
        MSGContentTimeList=57,
        MSGContentCardOrCardType=58,
        MSGContentDeviceWarningType=59,
        IP=60,
        MacAddress=61,
        /// <summary>
        /// Set apart at 88, the same number as enumErrorType.UnKnown.
        /// </summary>
        UnKnown=88
    }
}
