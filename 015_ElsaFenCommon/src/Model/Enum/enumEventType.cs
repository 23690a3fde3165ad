/*
 * Kinds of events, 1 to 8, with Others last and nothing at 0.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventType
    {
        TCMonthCardExpire = 1,
        DeviceBrushCard = 2,
        DeviceWarning =3,
        Report = 4,
        FreePlace = 5,
        DatabaseBackup=6,
        TCMoneyCardNoMoney=7,
        Others=8,
    }
}
