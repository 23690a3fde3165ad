/*
 * Flat description of one device: numeric identifiers and counts, three ushort ports, and address
 * and name strings, all public fields that start at zero or empty. The class only carries values;
 * nothing here checks that addresses are well formed or that ports and counts agree with each
 * other.
 */
using System;
using System.Xml.Serialization;

namespace CyriNex
{
    [Serializable]
    public class UpLoadDeviceJSon
    {
        /// <summary>
        /// Device type stored as an int, 0 by default; this class gives the numbers no meaning.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public int lprDevType = 0;

        /// <summary>
        /// Ports are ushort, so only values from 0 to 65535 fit; each starts at 0.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public ushort portWeb = 0;

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public ushort portListen = 0;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public ushort multiPort = 0;
        /// <summary>
        /// Plain ints starting at 0; because they are signed, they can also hold negative values.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public int channelNum = 0;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public int findCount = 0;
        /// <summary>
        /// Numeric id, kept separately from deviceName and ip, which are strings.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public int deviceID = 0;
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string deviceName = "";        
        /// <summary>
        /// Address fields are free text, empty until assigned, and are stored exactly as given.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string ip = "";        
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string macAddr = "";        
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string subMask = "";        
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string gateway = "";        
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string multiAddr = "";        
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string dnsAddr = "";        
        /// <summary>
        /// String, empty by default.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMember(IsRequired = false)]  
        public string vendorsType = "";
    }
}
