/*
 * Manual correction record tied to charging, holding a car number, device IP, manual flag and id,
 * channel and photo path, all as public fields that start empty or false.
 */
using System;
using CyriNex;
using System.Xml.Serialization;

namespace CyriNex
{
    [Serializable]
    public class ManualCorrectChargeJSon
    {
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber = "";
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string devIp = "";
         /// <summary>
         /// Boolean here and false by default, whereas ManualCorrectFeeJSon holds isManual as a
         /// string.
         /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public bool isManual = false;
         /// <summary>
         /// Starts as an empty string, not null, like every other string in this class.
         /// </summary>
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string manualId = "";
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string channelId = "";
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string photoPath = "";
    }
}
