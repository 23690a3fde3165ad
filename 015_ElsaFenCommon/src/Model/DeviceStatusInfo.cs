/*
 * Snapshot of one device's status, keyed by ip_address. It covers the device itself, the gate, DG
 * and assist states, the assist address, the card machine and the ticket printer. IsSame compares
 * two snapshots field by field.
 */
using System;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 设备（相机）及其道闸、地感、辅助相机的状态
    /// </summary>
    [Serializable]
    public class DeviceStatusInfo
    {
        public string ip_address { get; set; }
        public int avopsion { get; set; }
        public enumDeviceStatus DeviceStatus { get; set; }
        public enumGateStatus GateStatus { get; set; }
        public enumDGStatus DGStatus { get; set; }
        public enumAssistStatus AssistStatus { get; set; }
        public string AssistIP { get; set; }
        public enumDeviceStatus CardMachineStatus { get; set; }
        public enumTicketPrinterStatus TicketPrinterStatus { get; set; }

        /// <summary>
        /// 各项状态与另一状态相同
        /// </summary>
        public bool IsSame(DeviceStatusInfo other)
        {
            // Null counts as different. ip_address and avopsion are not compared, so two devices
            // in identical states compare equal; AssistIP uses ordinal string equality, under
            // which two nulls match.
            return other != null && DeviceStatus == other.DeviceStatus && GateStatus == other.GateStatus
                && DGStatus == other.DGStatus && AssistStatus == other.AssistStatus && AssistIP == other.AssistIP
                && CardMachineStatus == other.CardMachineStatus && TicketPrinterStatus == other.TicketPrinterStatus;
        }
    }
}
