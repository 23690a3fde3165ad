using System;
namespace ElsaFen.Common.Model.Enum
{
    /// <summary>
    /// Starts at 1, so an unset field (0) is neither OK nor any failure case. Treat it as a
    /// separate state.
    /// </summary>
    public enum enumCardPropertyValid
    {
        OK = 1,
        OverDate = 2,
        NoMoney = 3,
        NoPermission = 4,		
    }
}
