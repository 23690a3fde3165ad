/*
 * Card validity results; the alias names reuse the four base values, so either spelling compares
 * equal.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumCardPropertyValid
    {
        OK = 1,
        OverDate = 2,
        NoMoney = 3,
        NoPermission = 4,
        // 调用方使用的成员
        NOAuth = NoPermission,
        CardNotAuth = NoPermission,
        Overdate = OverDate,
        ExpireDate = OverDate,
        overtime = OverDate,
        ok = OK,
        InvalidPermission = NoPermission,
        不在有效期内 = OverDate,
        Guoqi = OverDate,
        /// <summary>
        /// New values start after NoPermission's 4.
        /// </summary>
        PassengerCarOverdue = 5,
        WriteOff = 6,
        invalid = 7,
        invalidPark = 8,
        Hulue = 9,
        NoArrivalTime = 10,
        enumCardPropertyValidMonth = 11,
        enumCardPropertyValidEntranceCheckInMon = 12,
    }
}
