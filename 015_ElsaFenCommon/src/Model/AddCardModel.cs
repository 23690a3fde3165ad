/*
 * One plate entry for a device list, with validity start and end dates and an int State code.
 */
using System;
using Framework.ModelBase;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 设备名单中的一个车牌（State：ElsaFen.Common.Entities.Enum.enCardState）
    /// </summary>
    [Serializable]
    public class AddCardModel : BasicInfo
    {
        public string CardNumber { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int State { get; set; }
    }
}
