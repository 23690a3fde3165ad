/*
 * Operation result codes: OK is 1, other codes run 2 to 46 with 39 unnamed, UnKnown is 88 and
 * NoPermissions 89.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumErrorType
    {
        /// <summary>
        /// No member is 0, so an unset field does not read as OK.
        /// </summary>
        OK = 1,
        DataIsEmpty = 2,
        DataExists = 3,
        DataInUse = 4,
        DataNotExistOrChanged = 5,
        InvalidNumber = 6,
        InvalidDate = 7,
        InvalidCardNo = 8,
        IssueMchErr = 9,
        WriteCardErr = 10,
        NotTheSameCard = 11,
        CardIsUsed = 12,
        CardNoInputErr = 13,
        ReadCardErr = 14,
        NoChildSysISSelected = 15,
        ServiceCommunicateErr = 16,
        UpdateDatabaseErr = 17,
        EndDateLessNow = 18,
        ErrorSeqNO = 19,
        ErrorID = 20,
        OutOfRange = 21,
        ExistTicketHasDistribute = 22,
        TicketHasNotPrint = 23,
        TicketHasUsed = 24,
        TicketHasNotDistribute = 25,
        TicketIsNotThisStore = 26,
        ServiceResultErr = 27,
        CardMediaErr = 28,
        CardMediaErrBeforWritecard = 29,
        NoNewCard = 30,
        CardMediaErrReadNewCard = 31,
        ErrorNo = 32,
        DecimalPlaceNotSame = 33,
        SystemData = 34,
        ICNOIsUsed = 35,
        ICNOIsUsedWhenIssue = 36,
        OtherError=37,
        /// <summary>
        /// 39 is skipped between NoCard and NoPerson.
        /// </summary>
        NoCard=38,
        NoPerson=40,
        NoDate=41,
        PersonExists=42,
        OverTotalMoney=43,
        InvalidSID=44,
        BlackSheet=45,
        NormalMessage=46,
        /// <summary>
        /// Same number as enumErrorSource.UnKnown.
        /// </summary>
        UnKnown=88,
        // 调用方使用的成员
        UnknownError = UnKnown,
        NotExist = DataNotExistOrChanged,
        Exist = DataExists,
        /// <summary>
        /// A new value after UnKnown, not an alias.
        /// </summary>
        NoPermissions = 89,
    }
}
