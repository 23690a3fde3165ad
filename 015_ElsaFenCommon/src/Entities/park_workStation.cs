/*
 * Persisted workstation record with a name and address, the device area it belongs to, a set of
 * int option flags, a custom display port and its channel list. Through parkDeviceArea and then
 * park_parking_area, a workstation can be traced to its parking area and park.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 岗亭
    /// </summary>
    [Serializable]
    public class park_workStation : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual string workStationIP { get; set; }
        public virtual park_device_area parkDeviceArea { get; set; }
        public virtual int tempcar_quickout_flag { get; set; }
        public virtual int revise_carno_out { get; set; }
        public virtual int onechannel_flag { get; set; }
        public virtual int openmoinit { get; set; }
        public virtual int replacement { get; set; }
        public virtual int temporary_car_free { get; set; }
        public virtual int custom_display_port { get; set; }
        /// <summary>
        /// The workstation's channels, held separately from the channel lists on park_parking_area.
        /// </summary>
        public virtual IList<park_channel> list_park_channel { get; set; }
    }
}
