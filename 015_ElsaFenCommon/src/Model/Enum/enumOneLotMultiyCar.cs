/*
 * Three settings with explicit values 0 to 2; NoEnable is the zero default.
 */
namespace ElsaFen.Common.Model.Enum
{
    public enum enumOneLotMultiyCar
    {
        NoEnable = 0,
        Forbidden = 1,
        TempCharge = 2
    }
}
