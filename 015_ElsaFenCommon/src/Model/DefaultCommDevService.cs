/*
 * Declares two data-contract DTOs that pair a name or device id with a count.
 * DataContractSerializer does not run constructors or field initializers when it builds an
 * instance. So a deserialized object holds only what arrived in its DataMember fields.
 */
using System;
using System.Runtime.Serialization;

namespace ElsaFen.Common.Model
{
    [DataContract]
    public class CardInOutQtyInfo
    {
        private string inOutName = "";
        private int qty = 0;
        /// <summary>
        /// Set once when the object is constructed, from the current time passed through
        /// ReportDateTimeFormat.convertToWDSDateTime.
        /// </summary>
        private DateTime dt = Framework.Utility.ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

        [DataMember]
        public string InOutName
        {
            get { return inOutName; }
            set { inOutName = value; }
        }

        [DataMember]
        public int Qty
        {
            get { return qty; }
            set { qty = value; }
        }

        /// <summary>
        /// StartTime has no [DataMember], so it is not sent; on a deserialized copy it stays
        /// default(DateTime) instead of the construction time.
        /// </summary>
        public DateTime StartTime
        {
            get { return dt; }
            set { dt = value; }
        }
    }

    /// <summary>
    /// Counts are zero and the id is 0 by default, so a zero id cannot be told apart from an unset
    /// one.
    /// </summary>
    [DataContract]
    public class DeviceQtyInfo
    {
        private int deviceID = 0;
        private int qty = 0;

        [DataMember]
        public int DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        [DataMember]
        public int Qty
        {
            get { return qty; }
            set { qty = value; }
        }
    }

}
