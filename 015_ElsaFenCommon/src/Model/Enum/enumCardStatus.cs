/*
 * Card states; NoUsed is 0, so an unset field reads as NoUsed.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumCardStatus
    {
        NoUsed = 0,
        Normal = 1,
        Lost = 2,
        Quit = 3,
        Reissued = 4,
        // 调用方使用的成员
        enumCardStatusUnRegister = NoUsed,
        enumCardStatusReturnOrDelay = Quit,
        enumCardStatusLoss = Lost,
        hadIn = Normal,
    }
}
