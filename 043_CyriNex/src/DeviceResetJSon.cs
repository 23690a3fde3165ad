/*
 * Reset request holding an E_ResetType value from Model and a deviceIp string; only type carries
 * XmlIgnore, so XmlSerializer would write deviceIp alone.
 */
using System;
using CyriNex;
using Model;
using System.Xml.Serialization;

namespace CyriNex
{
    [Serializable]
    public class DeviceResetJSon
    {
        /// <summary>
        /// 重启类型
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public E_ResetType type;
        /// <summary>
        /// 需要重启的设备Ip地址,多个IP地址用逗号分隔,传null重启所有设备
        /// </summary>
        public string deviceIp = "";
    }
}
