/*
 * Holds a CarTeamSignal number and the two bool flags IsSuppstOpenRealy and IsSuppostColseRealy.
 */
using System;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 设备能力及车队信号
    /// </summary>
    [Serializable]
    public class DeviceMessageTag
    {
        public int CarTeamSignal { get; set; }
        public bool IsSuppstOpenRealy { get; set; }
        public bool IsSuppostColseRealy { get; set; }
    }
}
