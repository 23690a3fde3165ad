/*
 * Parameter set addressed to one device: POfflineParamJSon pairs a deviceIp with a
 * POfflineParamInfoJSon, which it creates at construction so _params is not null on a new
 * instance. The info class is a flat list of settings whose numeric fields start at the largest
 * value of their type rather than zero (255 for byte, 4294967295 for UInt32, float.MaxValue for
 * float). Its strings start empty. No member has logic or range checks; the byte and UInt32 types
 * alone rule out negative values.
 */
using System;
using CyriNex;
using System.Xml.Serialization;

namespace CyriNex
{
    [Serializable]
    public class POfflineParamJSon
    {
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string deviceIp = "";
        /// <summary>
        /// Starts as a fresh instance, so callers can set its fields directly without creating one
        /// first; assigning null afterwards removes that guarantee.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public POfflineParamInfoJSon _params = new POfflineParamInfoJSon();
    }
    [Serializable]
    public class POfflineParamInfoJSon
    {
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string ServerIP = "";
        /// <summary>
        /// Starts at UInt32.MaxValue, 4294967295, not 0.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public UInt32 ServerPort = UInt32.MaxValue;
        /// <summary>
        /// A string here, while CarInOutPartInfoJSon keeps handle as an int.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string Handle = "";
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string ParkID = "";
        /// <summary>
        /// Byte fields start at 0xFF, which is 255, so an explicitly assigned 255 cannot be told
        /// apart from an unassigned value by comparison alone.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte RecordIsCover = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte ParkInOutFlag = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte MonthcarAlarmDays = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte RecognitionAccuracy = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte RecordMatchAccuracy = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte MonthCarToTempcarFlag = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte MonthCarOpenType = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte TempCarOpenType = 0xFF;
        /// <summary>
        /// Starts at float.MaxValue, so any finite amount assigned later compares at or below the
        /// starting value.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public float MinCharge = float.MaxValue;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte TempCarForbiddenFlag = 0xFF;
        /// <summary>
        /// A UInt32 rather than a byte, so it starts at UInt32.MaxValue.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public UInt32 SyncTimeFromMaster = UInt32.MaxValue;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte OnlineFlag = 0xFF;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte OneChannelMode = 0xFF;
        /// <summary>
        /// Both wait-time fields are UInt32 and start at UInt32.MaxValue; this class states no unit
        /// for them.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public UInt32 OneChannelWaitTime = UInt32.MaxValue;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public UInt32 NormalModeWaitTime = UInt32.MaxValue;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte MinChargeFlag = 0xFF;

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte DisplayRefreshInterval = 0xFF;

        /// <summary>
        /// String setting that starts as an empty string, unlike the numeric fields, which start at
        /// the maximum of their type.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string PropertyLogo = "";

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte ScreenType = 0xFF;

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public byte ZeroQuickOut = 0xFF;
        /// <summary>
        /// Empty string by default.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]
        public string Reserve = "";
    }
}
