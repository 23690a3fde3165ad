/*
 * Manual correction record that adds checkinId to the six fields used by ManualCorrectFreeJSon;
 * all members are public fields that start as empty strings or false.
 */
using System;
using CyriNex;
using System.Xml.Serialization;

namespace CyriNex
{
    /// <summary>
    /// 人工纠正的json
    /// </summary>
    [Serializable]
    public class ManualCorrectJSon
    { 
         /// <summary>
         /// 入口车牌的编号
         /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
         public string checkinId = "";
         /// <summary>
         /// Plain text with no format check, empty until assigned.
         /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
         public string carNumber = "";
         /// <summary>
         /// Boolean flag, false by default.
         /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
         public bool isManual = false;
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
         public string manualId = "";
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
         public string photoPath = "";
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
         public string devIp = "";
         /// <summary>
         /// Channel identifier kept as a string, empty until assigned.
         /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]   
         public string channelId = "";

    }
}
