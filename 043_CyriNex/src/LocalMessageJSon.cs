/*
 * Message pushed to a device, carrying a code and a mac string.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Model;
using System.ComponentModel;

namespace CyriNex
{
    /// <summary>
    /// 对设备进行消息推送  发送的json 类
    /// </summary>
    [Serializable]
    public class LocalMessageJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string code = "";

        /// <summary>
        /// Both fields start empty and are not validated.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string mac = "";
    }
}
