/*
 * Persisted entry record for one vehicle. It holds plate and card numbers in several forms, the
 * entry time, entry channel and photo path, state and event codes, the workstation, car type and
 * UserAuth user, vehicle attributes, offline markers, the F_ fields and flags such as IsLimit and
 * NeedCharge. park_parking_meter holds instances of it in Park_recordin and newpark_recordin.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 车辆入场记录
    /// </summary>
    [Serializable]
    public class park_recordin : BasicInfo
    {
        public virtual int ParkID { get; set; }
        public virtual string car_number { get; set; }
        public virtual string card_number { get; set; }
        public virtual string car_number_babk { get; set; }
        public virtual string ipccar_number { get; set; }
        public virtual string PICCarNO { get; set; }
        public virtual DateTime check_in_time { get; set; }
        /// <summary>
        /// Stored separately from check_in_time; nothing in this class keeps the two in step.
        /// </summary>
        public virtual DateTime check_in_timebak { get; set; }
        public virtual int channel_in_id { get; set; }
        public virtual string channel_in_Name { get; set; }
        public virtual string photo_path_in { get; set; }
        public virtual int channel_state { get; set; }
        public virtual int event_type { get; set; }
        public virtual int status { get; set; }
        public virtual int manual_process_id { get; set; }
        public virtual string WorkStationIP { get; set; }
        public virtual string remark { get; set; }
        public virtual bool HasMarch { get; set; }
        /// <summary>
        /// CarType and UserAuth are references to other entities, while the entry channel is kept
        /// only as an id and a name.
        /// </summary>
        public virtual park_car_type CarType { get; set; }
        public virtual User UserAuth { get; set; }
        public virtual string Parkingserial { get; set; }
        public virtual string color { get; set; }
        public virtual string autologos { get; set; }
        public virtual string vehicletype { get; set; }
        public virtual int chedaono { get; set; }
        public virtual int offlineid { get; set; }
        public virtual int isoffline { get; set; }
        public virtual string imageTimeStamp { get; set; }
        public virtual int Credits { get; set; }
        public virtual string F_ID { get; set; }
        public virtual string F_Name { get; set; }
        public virtual string F_Sex { get; set; }
        public virtual string F_Addr { get; set; }
        public virtual int F_Verified { get; set; }
        /// <summary>
        /// Holds the enum directly, unlike event_type, which is an int with enumEventType as its
        /// typed view.
        /// </summary>
        public virtual enumDeviceEntryType DeviceEntryType { get; set; }
        public virtual bool IsLimit { get; set; }
        public virtual bool NeedCharge { get; set; }
        public virtual int FreePlace { get; set; }
        /// <summary>
        /// Converts both ways without checking, so event_type values with no enumEventTypeTC member
        /// pass through unchanged.
        /// </summary>
        public virtual enumEventTypeTC enumEventType { get { return (enumEventTypeTC)event_type; } set { event_type = (int)value; } }
    }
}
