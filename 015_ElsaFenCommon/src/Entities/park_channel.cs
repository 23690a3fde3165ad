/*
 * Holds a channel definition linking a park_workStation, a park_parking_area, three named
 * park_device references (MianIPC, FinIPC, OpenGateDevice) and a general device list. It also
 * carries pass times, open-type settings and an unattended flag. The open types exist both as
 * bools and as ints, and the class does not keep the bool and int forms consistent.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 通道
    /// </summary>
    [Serializable]
    public class park_channel : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual int state { get; set; }
        public virtual park_workStation park_workStation { get; set; }
        public virtual park_device MianIPC { get; set; }
        public virtual park_device FinIPC { get; set; }
        public virtual park_device OpenGateDevice { get; set; }
        public virtual bool FinipcPaly { get; set; }
        public virtual park_parking_area chareaid { get; set; }
        public virtual int chedaono { get; set; }
        public virtual int montaccy { get; set; }
        public virtual DateTime PassBeginTime { get; set; }
        public virtual DateTime PassEndTime { get; set; }
        public virtual bool tempcar_open_type { get; set; }
        public virtual bool monthcar_open_type { get; set; }
        public virtual int int_tempcar_open_type { get; set; }
        public virtual int int_monthcar_open_type { get; set; }
        public virtual bool unattended { get; set; }
        public virtual IList<park_device> listParkDevice { get; set; }
        /// <summary>
        /// EntryName is a cast view of state, so setting either one and then reading the other
        /// always agrees.
        /// </summary>
        public virtual enumDeviceEntryType EntryName { get { return (enumDeviceEntryType)state; } set { state = (int)value; } }

        /// <summary>
        /// Shows the name in lists and combo boxes.
        /// </summary>
        public override string ToString()
        {
            // Returns name unchanged, so a channel with no name yields null.
            return name;
        }
    }
}
