/*
 * Persisted exit record that mirrors park_recordin. It has the exit time, exit channel and photo
 * path, a user_id number and a HasResiseCarNO flag in place of the entry-only fields.
 * park_parking_meter refers to it through Park_recordout.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 车辆出场记录
    /// </summary>
    [Serializable]
    public class park_recordout : BasicInfo
    {
        public virtual int ParkID { get; set; }
        public virtual string car_number { get; set; }
        public virtual string card_number { get; set; }
        public virtual string ipccar_number { get; set; }
        public virtual string PICCarNO { get; set; }
        public virtual DateTime check_out_time { get; set; }
        public virtual int channel_out_id { get; set; }
        public virtual string channel_Out_Name { get; set; }
        public virtual string photo_path_out { get; set; }
        public virtual int channel_state { get; set; }
        public virtual int event_type { get; set; }
        public virtual int status { get; set; }
        public virtual int user_id { get; set; }
        public virtual string WorkStationIP { get; set; }
        public virtual string remark { get; set; }
        /// <summary>
        /// CarType is an entity reference, while the exit channel is kept only as an id and a name.
        /// </summary>
        public virtual park_car_type CarType { get; set; }
        public virtual string Parkingserial { get; set; }
        public virtual string color { get; set; }
        public virtual string autologos { get; set; }
        public virtual string vehicletype { get; set; }
        public virtual int chedaono { get; set; }
        public virtual int offlineid { get; set; }
        public virtual int isoffline { get; set; }
        public virtual string imageTimeStamp { get; set; }
        public virtual enumDeviceEntryType DeviceEntryType { get; set; }
        public virtual int FreePlace { get; set; }
        public virtual bool HasResiseCarNO { get; set; }
        /// <summary>
        /// Typed view over event_type; casts both ways without checking, so unknown codes survive a
        /// round trip.
        /// </summary>
        public virtual enumEventTypeTC enumEventType { get { return (enumEventTypeTC)event_type; } set { event_type = (int)value; } }
    }
}
