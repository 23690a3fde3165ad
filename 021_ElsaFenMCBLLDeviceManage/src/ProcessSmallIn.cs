/*
 * Declares an inbound processor that inherits all behaviour from ProcessBigIn, adding only a
 * constructor that forwards to the base.
 */
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using Framework.Utility;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.ChargingStandard;

namespace ElsaFen.MC.BLL.DeviceManage
{
    public class ProcessSmallIn : ProcessBigIn
    {
        public ProcessSmallIn() : base() { }

    }
}
