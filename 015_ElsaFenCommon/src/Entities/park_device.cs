/*
 * Persisted description of one device: its network and MAC addresses, login, type codes, display
 * and priority settings, the channel it belongs to and an InitOK flag. Properties are virtual, as
 * NHibernate needs for proxies, and enumDevice_type is a typed view over device_type rather than a
 * separate value.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 设备
    /// </summary>
    [Serializable]
    public class park_device : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual string ip_address { get; set; }
        public virtual string mac_address { get; set; }
        public virtual int device_type { get; set; }
        public virtual string username { get; set; }
        public virtual string userpwd { get; set; }
        public virtual int lpr_dev_type { get; set; }
        public virtual int connecttype { get; set; }
        public virtual int avoption { get; set; }
        public virtual int DisplayScreenType { get; set; }
        public virtual int MainPriorities { get; set; }
        public virtual bool ShowCompany { get; set; }
        public virtual park_channel park_channel { get; set; }
        public virtual bool InitOK { get; set; }
        /// <summary>
        /// Casts both ways without checking, so a device_type with no matching enumDeviceType
        /// member still reads back as that number, and setting the enum rewrites device_type.
        /// </summary>
        public virtual enumDeviceType enumDevice_type { get { return (enumDeviceType)device_type; } set { device_type = (int)value; } }

        /// <summary>
        /// Shows the address in lists of found devices.
        /// </summary>
        public override string ToString()
        {
            return ip_address;
        }
    }
}
