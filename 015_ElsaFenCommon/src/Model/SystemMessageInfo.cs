/*
 * Describes one system message for both binary and data-contract serialization. It defaults to an
 * Information message of the ParkDeviceEvent kind, with empty strings and the construction time.
 * All six properties are DataMembers. Deserialization does not run the initializers, so any member
 * missing from the payload comes back as its type default rather than these defaults.
 */
using System;
using System.Runtime.Serialization;
using Framework.ModelBase;


namespace ElsaFen.Common.Model
{
    [Serializable]
    [DataContract]
    public class SystemMessageInfo : BasicInfo
    {
        /// <summary>
        /// Captured at construction from DateTime.Now through convertToWDSDateTime, so each new
        /// message is stamped with its creation time.
        /// </summary>
        private DateTime arriveTime = Framework.Utility.ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
        private string message = "";
        private string userID = "";
        private string workstationIP = "";
        private Enum.enumSystemMessageType type = Enum.enumSystemMessageType.Information;
        private Enum.enumSystemEventType eventType = Enum.enumSystemEventType.ParkDeviceEvent;

        [DataMember]
        public Enum.enumSystemMessageType Type
        {
            get { return type; }
            set { type = value; }
        }

        [DataMember]
        public DateTime ArriveTime
        {
            get { return arriveTime; }
            set { arriveTime = value; }
        }

        [DataMember]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        [DataMember]
        public Enum.enumSystemEventType EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        /// <summary>
        /// The UserName contract member is backed by the userID field, so a user name is what gets
        /// stored there.
        /// </summary>
        [DataMember]
        public string UserName
        {
            get { return userID; }
            set { userID = value; }
        }

        [DataMember]
        public string WorkStationIP
        {
            get { return workstationIP; }
            set { workstationIP = value; }
        }
    }
}
