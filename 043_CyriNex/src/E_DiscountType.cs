/*
 * Enumerates discount kinds as explicit int values, with zero as the default member.
 */
namespace CyriNex
{
    public enum E_DiscountType : int
    {
        E_Defualt = 0,
        E_AllFree = 1,
        E_FreeMoney = 2,
        E_FreeTime = 3,
        E_FreeStill = 4,
    }
}
