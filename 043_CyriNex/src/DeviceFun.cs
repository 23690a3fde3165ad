/*
 * Pairs a device address with a function parameter string.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyriNex
{
    /// <summary>
    /// 设备功能Model
    /// </summary>
    [Serializable]
    public class DeviceFun
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string deviceIp = "";

        /// <summary>
        /// Starts as fixed non-empty text rather than empty, so an unset value is not blank.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string fun = "功能参数";
    }
}
