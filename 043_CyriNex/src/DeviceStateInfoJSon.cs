/*
 * Carries one device's status report keyed by deviceIp, with a handle, a notification, details,
 * two gate states and a sensing state, all stored as strings.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyriNex
{
    /// <summary>
    /// 设备状态数据
    /// </summary>
    [Serializable]
    public class DeviceStateInfoJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string deviceIp = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string handle = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string eNotify = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string detail = "";

        /// <summary>
        /// Gate states stay as raw strings. Nothing here parses them or limits their values, and
        /// they are empty until set.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string gateSwitchStatus = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string gateRunStatus = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string feelStatus = "";
    }
}
