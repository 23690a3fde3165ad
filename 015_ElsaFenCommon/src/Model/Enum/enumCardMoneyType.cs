/*
 * Codes for card money operations, stored by their fixed numbers.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumCardMoneyType
    {
        None = 0,
        /// <summary>
        /// No initializer, so it takes 1, one more than None.
        /// </summary>
        Deposit,
        IssuePark = 2,
        SavePark = 5,
        QuitCardPark = 8,
        RefundMentParkWithCard = 11,
        RefundMentParkNoCard = 14,
        ReturnDeposit = 23,
        Defer = 24,
        CancelDefer = 25,
    }
}
