/*
 * Event log operation groups 1 to 8; 1 to 7 match the hundreds of enumEventLogOptItem.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventLogOptType
    {
        BasicInformationManage = 1,
        UserManage = 2,
        CardManage = 3,
        DeviceManage = 4,
        DataManage = 5,
        Report = 6,
        SystemSetting = 7,
        Others = 8,
    }
}
