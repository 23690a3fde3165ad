/*
 * Manual correction record with channel, car number, manual flag and id, photo path and device IP:
 * the same six fields as ManualCorrectChargeJSon in a different order, with no logic.
 */
using System;
using CyriNex;
using System.Xml.Serialization;

namespace CyriNex
{
    [Serializable]
    public class ManualCorrectFreeJSon
    {        
         [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string channelId = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string carNumber = "";
         /// <summary>
         /// Starts false, so a new instance reports false until a caller sets it.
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
    }
}
