using System;

namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// Values fall into a low block (1-34), a block from 100 and a block from 200. Unused numbers
    /// such as 103, 116-140, 142-143 and 156-199 match no member, so new commands need explicit
    /// values.
    /// </summary>
    public enum enumCommandType
    {
        Init = 1,
        GetTime = 2,
        SetTime = 3,
        GetCard = 4,
        AddCard = 5,
        RemoveCard = 6,
        GetRecordCount = 7,
        GetRecord = 8,
        RecordConfirmToRemove = 9,
        GetChargingStandard = 10,
        SetChargingStandard = 11,
        GetDeviceAttribute = 12,
        SetDeviceAttribute = 13,
        GetVersion = 14,
        SetScreenTips = 15,
        GetChargingStandardZY = 16,
        SetChargingStandardZY = 17,
        SetWorkMode = 18,
        /// <summary>
        /// LEDSound and LEDSound_ are separate members with values 19 and 20. The trailing
        /// underscore is the only difference between the names.
        /// </summary>
        LEDSound = 19,
        LEDSound_ = 20,
        LED_SetCountryCode = 21,
        LED_SetMovingDirection = 22,
        LED_SetMovingSpeed = 23,
        SetTicketMachineParams = 24,
        LED_SetDefaultData = 25,
        LED_SetTime = 26,
        LED_SetVolume = 27,
        LED_SetBreakLastSound = 28,
        LED_SetFreePlaces = 29,
        LED_SetGetVer = 30,
        LED_SetShowLength = 31,
        LED_GetVer = 32,
        Sound = 33,
        ClearCard = 34,
        /// <summary>
        /// The numbering jumps from 34 to 100 here.
        /// </summary>
        DownLoadSingleCard = 100,
        HeartBeat = 101,
        /// <summary>
        /// Value 103 is skipped between HeartBeatTest and GetDeviceStatus.
        /// </summary>
        HeartBeatTest = 102,
        GetDeviceStatus = 104,
        SendRecord = 105,
        Register = 106,
        unRegister = 107,
        Start = 108,
        Stop = 109,
        ReStart = 110,
        StartAutoGetRecord = 111,
        StopAutoGetRecrd = 112,
        StartAutoDownloadCard = 113,
        StopAutoDownloadCard = 114,
        GetMonitorServieStatus = 115,
        /// <summary>
        /// Values 116 to 140 are skipped before GetOfflineRecord.
        /// </summary>
        GetOfflineRecord = 141,
        GetDeviceList = 144,
        DataGegisterServer2 = 145,
        DataUpLoad = 146,
        DataDownLoad = 147,
        DataArchive = 148,
        DataClear = 149,
        DataUpLoad_Stop = 150,
        DataDownLoad_Stop = 151,
        DataArchive_Stop = 152,
        DataClear_Stop = 153,
        DataAsync_CardIssueID=154,
        DataAsync_DeviceID=155,
        /// <summary>
        /// Values 156 to 199 are skipped before StopGetOfflineRecord.
        /// </summary>
        StopGetOfflineRecord = 200,
        GetSoundTime=201,
        SetSoundTime=202,
        DataAsync=203,
        MsgSend=204,
        ClearCount=205,
        GetCount=206,
        GetDeviceParams=207,
        SetDeviceParams=208,
        TransDeviceStatus=209,
        Login=210,
        UnLogin=211,
        Motorcade=212,
    }
}
