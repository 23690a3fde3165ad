/*
 * Carries the parameter set exchanged with a device: entry type, screen, online and temp-car
 * flags, the charge minimum, wait times, recognition and match accuracy, the server endpoint,
 * supported car types, and gate-opening styles for temp and month cards. GetFormattedString writes
 * every public property as name=value text, and GetString returns the same text.
 */
using System;
using System.Reflection;
using System.Text;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 下发给设备或从设备读取的运行参数
    /// </summary>
    [Serializable]
    public class DeviceAttributesInfo
    {
        public int id { get; set; }
        public int ParkingLotId { get; set; }
        public enumDeviceEntryType DeviceEntryType { get; set; }
        public int NParkInOutFlag { get; set; }
        public int NScreenType { get; set; }
        public int NscreenMode { get; set; }
        public byte NOnlineFlag { get; set; }
        public int NTempCarEnterFlag { get; set; }
        public int AlermDays { get; set; }
        public bool RecordCover { get; set; }
        public bool MonthCard2TempCard { get; set; }
        public float FMinCharge { get; set; }
        public int NMinChargeFlag { get; set; }
        public bool NZeroQuickOut { get; set; }
        public byte NOneChannelMode { get; set; }
        public uint NOneChannelWaitTime { get; set; }
        public uint NNormalModeWaitTime { get; set; }
        public byte NDisplayRefreshInterval { get; set; }
        public uint NSyncTimeFromMaster { get; set; }
        public int NRecognitionAccuracy { get; set; }
        public int NRecordMatchAccuracy { get; set; }
        public string SServerIP { get; set; }
        public int NServerPort { get; set; }
        public string SPropertyLogo { get; set; }
        public string SupportCarType { get; set; }
        public enumOpenGateStyle TempCardOpenGateStyle { get; set; }
        public enumOpenGateStyle MonthCardOpenGateStyle { get; set; }

        /// <summary>
        /// 各参数的"名称=值"，以逗号分隔
        /// </summary>
        public string GetFormattedString()
        {
            StringBuilder sb = new StringBuilder();
            // Reflection lists the public instance properties, so a property added later appears
            // automatically; the order is whatever GetProperties returns, which .NET does not
            // guarantee.
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                if (sb.Length > 0) sb.Append(',');
                // Append(object) writes nothing for null, so an unset SServerIP prints as
                // "SServerIP="; enums print their member name, or their number if undefined, and
                // floats use the current culture's format.
                sb.Append(p.Name).Append('=').Append(p.GetValue(this, null));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Gives output identical to GetFormattedString.
        /// </summary>
        public string GetString()
        {
            return GetFormattedString();
        }
    }
}
