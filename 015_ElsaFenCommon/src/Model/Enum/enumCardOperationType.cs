/*
 * Card operation codes numbered 1 to 12, then DeletePlan at 15.
 */
using System;

namespace ElsaFen.Common.Model.Enum
{
    public enum enumCardOperationType
    {
        Issue = 1,
        Edit = 2,
        Lost = 3,
        UnLost = 4,
        Quit = 5,
        QuitFromLost = 6,
        Exchange = 7,
        Reissue = 8,
        Defer = 9,
        Charge = 10,
        ManageCardIssue = 11,
        ManageCardQuit = 12,
        /// <summary>
        /// Numbers 13 and 14 have no name in this enum.
        /// </summary>
        DeletePlan = 15,


    }
}
