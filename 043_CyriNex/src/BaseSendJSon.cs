/*
 * Plain data carriers for JSON-style messages with no methods and no validation. A send envelope
 * and a receive envelope share the header fields ver, key, funcId, ret and msgId plus an untyped
 * data payload. Two vehicle records carry a channel, device IP, handle, car number, image field
 * and flags. Every member is a public field with an initial value and carries XmlIgnore, which
 * keeps it out of XmlSerializer output, while [Serializable] lets runtime serialization copy all
 * fields.
 */
using System;
using System.Xml.Serialization;

namespace CyriNex
{
    /// <summary>
    /// Outgoing envelope with seven fields; unlike BaseReceiveJSon it also carries channelId.
    /// </summary>
    [Serializable]
    public  class BaseSendJSon
    {
        /// <summary>
        /// Header strings start as empty strings rather than null, so a new instance never yields
        /// null here unless a caller assigns it.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public  string ver = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public  string key = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string funcId = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string ret = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string msgId = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string channelId = "";
        /// <summary>
        /// Typed as object so any payload instance can be attached; it stays null until assigned,
        /// so readers need a null check before using it.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public object data = null;
    }
    /// <summary>
    /// Incoming envelope with the same header and payload fields as BaseSendJSon, except that it
    /// has no channelId.
    /// </summary>
    [Serializable]
    public class BaseReceiveJSon
    {
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string ver = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string key = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string funcId = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string ret = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string msgId = "";
        /// <summary>
        /// Payload of the received message, null on a new instance.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public object data = null;
    }

    /// <summary>
    /// Vehicle record with an inline image text field; CarInOutPartSureInfoJSon has the same eight
    /// fields, with photoPath in place of picBase64.
    /// </summary>
    [Serializable]
    public class CarInOutPartInfoJSon
    {
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string channelId = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string deviceIp = "";
        /// <summary>
        /// Integer handle, 0 until set; POfflineParamInfoJSon keeps its Handle as a string instead.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public int handle = 0;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string carNumber = "";
        /// <summary>
        /// Starts with fixed non-empty text rather than an empty string, so an instance whose image
        /// is never assigned still carries that text.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string picBase64 = "照片数据";
        /// <summary>
        /// Status held as a plain int starting at 0; this class gives the numbers no meaning.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public int channelStatus = 0;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public bool isManual = false;
        /// <summary>
        /// The only string field here without an initializer, so it starts as null while the other
        /// strings start non-null.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string manualId;
    }
    /// <summary>
    /// Same shape as CarInOutPartInfoJSon, but it holds a path string instead of inline image data.
    /// </summary>
    [Serializable]
    public class CarInOutPartSureInfoJSon
    {
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string channelId = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string deviceIp = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public int handle = 0;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string carNumber = "";
        /// <summary>
        /// Like picBase64 in the sibling class, this starts with fixed non-empty text, not an empty
        /// string.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string photoPath = "照片路径";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public int channelStatus = 0;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public bool isManual = false;
        /// <summary>
        /// Starts as null, unlike the other strings in this class.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]          
        public string manualId;
    }
}
